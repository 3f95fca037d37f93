namespace EvlaFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declares the event source interface, whose events the event provider connects to through
    /// connection points.
    /// </summary>
    [ComSourceInterfaces("EvlaFen._IKRT_EventEvents\0\0")]
    [Guid("3F59B450-5AFD-11d3-982B-00A0C993B3DF")]
    [ComImport]
    [TypeLibType((short) 2L)]
    [ClassInterface((short) 0)]
    public class ItemClass : IItem, Item, _IKRT_EventEvents_Event, IKRT_Object
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In] selrario_connect_mode mode, [In] short recursive);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveChild([In, MarshalAs(UnmanagedType.Interface)] IKRT_Children Child);
    }
}
