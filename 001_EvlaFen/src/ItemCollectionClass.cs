/*
 * Wraps a COM collection of items. The same extern members answer IItemCollection, IEnumerable and
 * IKRT_Children, and every call is forwarded by the runtime to the COM object. Count, the indexer,
 * _NewNameEnum, one GetEnumerator and one Remove are explicit IKRT_Children implementations,
 * visible only through that interface. ReName, Empty, Fire, SetParent, get_FindObject and Connect
 * are public and virtual and serve IKRT_Children directly.
 */
namespace EvlaFen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("98BDDC90-5F99-11D3-982D-00A0C993B3DF"), ClassInterface((short) 0), ComImport, TypeLibType((short) 2L)]
    public class ItemCollectionClass : IItemCollection, ItemCollection, IKRT_Children, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM enumerator slot; the custom marshaler adapts the returned
        /// COM enumerator to IEnumerator so that foreach works over the items.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Struct), In] object Index);
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// Count is explicit, so it is reachable only through an IKRT_Children reference, for
        /// example ((IKRT_Children)items).Count.
        /// </summary>
        extern int IKRT_Children.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IKRT_Children.this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IKRT_Children.GetEnumerator();
        extern object IKRT_Children._NewNameEnum { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This Remove answers calls through IKRT_Children, while the public Remove above answers
        /// IItemCollection callers; both take a VARIANT index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IKRT_Children.Remove([MarshalAs(UnmanagedType.Struct), In] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReName([MarshalAs(UnmanagedType.Struct), In] object Index, [MarshalAs(UnmanagedType.Struct), In] object newIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Fire([MarshalAs(UnmanagedType.Struct), In] object newVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetParent([MarshalAs(UnmanagedType.Interface), In] IKRT_Parent Parent);
        /// <summary>
        /// Path is passed by reference as a BSTR, so the COM object may hand back a changed path
        /// along with the found object.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_FindObject([MarshalAs(UnmanagedType.BStr)] ref string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In] selrario_connect_mode mode, [In] short recursive);
    }
}
