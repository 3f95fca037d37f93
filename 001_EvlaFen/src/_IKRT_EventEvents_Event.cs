namespace EvlaFen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _IKRT_EventEvents as add and remove methods; the runtime routes them to
    /// _IKRT_EventEvents_EventProvider, which joins the handlers to the item's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IKRT_EventEvents), typeof(_IKRT_EventEvents_EventProvider))]
    public interface _IKRT_EventEvents_Event
    {
        void add_OnPropertyChange(_IKRT_EventEvents_OnPropertyChangeEventHandler h);
        void remove_OnPropertyChange(_IKRT_EventEvents_OnPropertyChangeEventHandler h);
        void add_OnChange(_IKRT_EventEvents_OnChangeEventHandler h);
        void remove_OnChange(_IKRT_EventEvents_OnChangeEventHandler h);
    }
}
