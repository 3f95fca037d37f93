namespace EvlaFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface of the item; the order of its members fixes the vtable layout.
    /// </summary>
    [Guid("FA130E95-36FF-4DA8-84C1-892D302F41DF"), TypeLibType(0x1040), ComImport]
    public interface IItem
    {
        [DispId(1)]
        string ItemID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// A VARIANT, so the value keeps the type that the server gives it.
        /// </summary>
        [DispId(0)]
        object Value { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }
}
