/*
 * Wraps a COM item that exposes an ItemID string and a Value and raises events.
 * ComSourceInterfaces names _IKRT_EventEvents as its outgoing interface, and the add_ and remove_
 * pairs subscribe and unsubscribe handlers for OnPropertyChange and OnChange. As with the other
 * wrappers, there are no managed bodies, and every member is forwarded to the COM object.
 */
namespace EvlaFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The string lists source interfaces separated by null characters, with a double null ending
    /// the list; here it names only one.
    /// </summary>
    [ComSourceInterfaces("EvlaFen._IKRT_EventEvents\0\0")]
    [Guid("3F59B450-5AFD-11d3-982B-00A0C993B3DF")]
    [ComImport]
    [TypeLibType((short) 2L)]
    [ClassInterface((short) 0)]
    public class ItemClass : IItem, Item, _IKRT_EventEvents_Event, IKRT_Object
    {
        [DispId(1)]
        public virtual extern string ItemID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// DispId 0 makes Value the default member, so a late-bound read of the item itself yields
        /// Value.
        /// </summary>
        [DispId(0)]
        public virtual extern object Value { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnPropertyChange(_IKRT_EventEvents_OnPropertyChangeEventHandler h);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnPropertyChange(_IKRT_EventEvents_OnPropertyChangeEventHandler h);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnChange(_IKRT_EventEvents_OnChangeEventHandler h);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnChange(_IKRT_EventEvents_OnChangeEventHandler h);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In] selrario_connect_mode mode, [In] short recursive);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveChild([In, MarshalAs(UnmanagedType.Interface)] IKRT_Children Child);
    }
}
