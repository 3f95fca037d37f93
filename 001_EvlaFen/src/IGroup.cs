namespace EvlaFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface of the group; the order of its members fixes the vtable layout.
    /// </summary>
    [Guid("F24C956B-E4B0-431A-B654-6CDA7B8D8B7F"), TypeLibType(0x1040), ComImport]
    public interface IGroup
    {
        /// <summary>
        /// In milliseconds.
        /// </summary>
        [DispId(1)]
        int UpdateRate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(2)]
        double Deadband { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// The group's item collection, returned as IDispatch.
        /// </summary>
        [DispId(3)]
        object Items { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
