/*
 * A COM coclass wrapper whose members are all extern InternalCall, so the runtime forwards each
 * property access and call to the underlying COM object and no managed body ever runs. Connect and
 * RemoveChild are what let it serve as an IKRT_Object.
 */
namespace EvlaFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("16E5EEA0-5AFD-11d3-982B-00A0C993B3DF")]
    [TypeLibType((short) 2L)]
    [ClassInterface((short) 0)]
    [ComImport]
    public class ClientClass : IClient, Client, IKRT_Object
    {
        [DispId(1)]
        public virtual extern string Server { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        public virtual extern object VendorInfo { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// Groups arrives as an IDispatch pointer typed only as object, so callers must cast it or
        /// use late binding to reach its members.
        /// </summary>
        [DispId(3)]
        public virtual extern object Groups { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In] selrario_connect_mode mode, [In] short recursive);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveChild([In, MarshalAs(UnmanagedType.Interface)] IKRT_Children Child);
    }
}
