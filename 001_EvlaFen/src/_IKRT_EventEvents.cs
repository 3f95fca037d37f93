namespace EvlaFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The source interface of the item classes. Its IID is the one that
    /// _IKRT_EventEvents_EventProvider.Init asks the connection point container for.
    /// </summary>
    [Guid("626658C1-7BF7-11D3-9840-00A0C993B3DF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x1000), ComImport]
    public interface _IKRT_EventEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void OnPropertyChange([In] int ID_Sig, [In, MarshalAs(UnmanagedType.Struct)] object Sender);
        /// <summary>
        /// Sender carries the item's new value.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void OnChange([In, MarshalAs(UnmanagedType.Struct)] object Sender);
    }
}
