/*
 * Declares an IUnknown-based COM interface for child collections, which GroupCollectionClass and
 * ItemCollectionClass both implement. It covers counting, indexed lookup, enumeration, renaming,
 * emptying, firing a value, setting a parent, finding by path and connecting. Because it is bound
 * only by vtable, member order fixes the slot each call lands in and must not change.
 */
namespace EvlaFen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C96E4682-7CB8-11d3-9840-00A0C993B3DF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IKRT_Children
    {
        [DispId(0x60020000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0)]
        object this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(0x60020003)]
        object _NewNameEnum { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReName([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Struct)] object newIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Empty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Fire([MarshalAs(UnmanagedType.Struct), In] object newVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetParent([In, MarshalAs(UnmanagedType.Interface)] IKRT_Parent Parent);
        /// <summary>
        /// SpecialName marks get_FindObject as the getter of a property that takes a parameter.
        /// Path is a BSTR passed by reference, so the COM side may write a changed string back to
        /// the caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)][SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        object get_FindObject([MarshalAs(UnmanagedType.BStr)] ref string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In] selrario_connect_mode mode, [In] short recursive);
    }
}
