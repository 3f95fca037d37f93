/*
 * Declares the vtable-bound COM interface for connecting and removing a child collection, which
 * ClientClass, GroupClass, ItemClass and ItemOutClass share; its slots follow declaration order.
 */
namespace EvlaFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("44CBA894-2ED6-11d3-9809-00A0C993B3DF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IKRT_Object
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In] selrario_connect_mode mode, [In] short recursive);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveChild([In, MarshalAs(UnmanagedType.Interface)] IKRT_Children Child);
    }
}
