namespace EvlaFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface of the client; the order of its members fixes the vtable layout.
    /// </summary>
    [Guid("3957C63C-2CB7-4BB5-904D-388DDE6A4EC3"), TypeLibType(0x1040), ComImport]
    public interface IClient
    {
        /// <summary>
        /// The name of the server that the client talks to.
        /// </summary>
        [DispId(1)]
        string Server { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        object VendorInfo { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// The client's group collection, returned as IDispatch.
        /// </summary>
        [DispId(3)]
        object Groups { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
