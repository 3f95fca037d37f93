/*
 * Declares the COM interface for a group collection: enumeration, plus Add and Remove, each taking
 * its index as a VARIANT. As a ComImport interface its members map to COM slots in declaration
 * order, so reordering them would send calls to the wrong methods.
 */
namespace EvlaFen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9E05FAB0-5C81-11d3-982C-00A0C993B3DF")]
    [TypeLibType(0x1040)]
    [ComImport]
    public interface IGroupCollection : IEnumerable
    {
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType=
"System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short) 1)]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        void Add([MarshalAs(UnmanagedType.Struct), In] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object Index);
    }
}
