namespace EvlaFen
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The parent that a children collection is attached to through SetParent.
    /// </summary>
    [Guid("979E2402-A101-4A9F-923A-AC46BC60A46A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IKRT_Parent
    {
    }
}
