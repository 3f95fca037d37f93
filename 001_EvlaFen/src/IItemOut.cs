namespace EvlaFen
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface of the output item.
    /// </summary>
    [Guid("F26ABAF3-289D-4C3A-844E-4718546C8113"), TypeLibType(0x1040), ComImport]
    public interface IItemOut
    {
    }
}
