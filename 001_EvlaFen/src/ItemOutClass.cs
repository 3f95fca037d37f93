/*
 * Wraps a COM object that, unlike ItemClass, shows no ItemID or Value here. It offers only
 * subscription to the OnPropertyChange and OnChange events of _IKRT_EventEvents and the
 * IKRT_Object calls, all forwarded to the COM object.
 */
namespace EvlaFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("6AED68CB-0D40-42a4-8BC5-AF2AD919ECFA")]
    [ComSourceInterfaces("EvlaFen._IKRT_EventEvents\0\0")]
    [ComImport]
    [ClassInterface((short) 0)]
    [TypeLibType((short) 2L)]
    public class ItemOutClass : IItemOut, ItemOut, _IKRT_EventEvents_Event, IKRT_Object
    {
        /// <summary>
        /// Handlers passed here use the same delegate types that _IKRT_EventEvents_SinkHelper
        /// stores and invokes when the COM source fires.
        /// </summary>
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
