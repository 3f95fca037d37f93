/*
 * Wraps a COM collection of groups through one set of extern members that serves IGroupCollection,
 * IEnumerable and IKRT_Children together, with the runtime forwarding every call to the COM
 * object. Count, the indexer, _NewNameEnum and one Remove are explicit IKRT_Children
 * implementations, so code reaches them only after casting to that interface. ReName, Empty, Fire,
 * SetParent, get_FindObject and Connect are public and virtual, and they satisfy IKRT_Children
 * directly.
 */
namespace EvlaFen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("B2792B10-5C81-11d3-982C-00A0C993B3DF")]
    [ComImport]
    [ClassInterface((short) 0)]
    [TypeLibType((short) 2L)]
    public class GroupCollectionClass : IGroupCollection, GroupCollection, IKRT_Children, IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the standard COM enumerator member, and the custom marshaler turns the
        /// COM enumerator it returns into an IEnumerator, which is what lets foreach walk the
        /// collection.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Struct), In] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// Count is reachable only through an IKRT_Children reference, for example
        /// ((IKRT_Children)groups).Count, because this implementation is explicit.
        /// </summary>
        extern int IKRT_Children.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IKRT_Children.this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IKRT_Children.GetEnumerator();
        extern object IKRT_Children._NewNameEnum { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Both Remove members take the same VARIANT index. This explicit one answers calls made
        /// through IKRT_Children, and the public one above answers IGroupCollection callers.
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
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName][return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_FindObject([MarshalAs(UnmanagedType.BStr)] ref string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In] selrario_connect_mode mode, [In] short recursive);
    }
}
