/*
 * Wraps a COM group object in the same way as the other coclass wrappers: every extern member is
 * forwarded by the runtime to the COM object, and the class holds no managed state of its own.
 */
namespace EvlaFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("2B94B750-5AFD-11d3-982B-00A0C993B3DF")]
    [ComImport]
    [TypeLibType((short) 2L)]
    [ClassInterface((short) 0)]
    public class GroupClass : IGroup, Group, IKRT_Object
    {
        [DispId(1)]
        public virtual extern int UpdateRate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(2)]
        public virtual extern double Deadband { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Items is marshalled as an IDispatch pointer and exposed only as object; the shown code
        /// fixes no concrete type for it.
        /// </summary>
        [DispId(3)]
        public virtual extern object Items { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In] selrario_connect_mode mode, [In] short recursive);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveChild([In, MarshalAs(UnmanagedType.Interface)] IKRT_Children Child);
    }
}
