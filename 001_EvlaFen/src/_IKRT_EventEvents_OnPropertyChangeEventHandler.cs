/*
 * Delegate type for OnPropertyChange handlers, taking a signal ID and sender.
 */
namespace EvlaFen
{
    public delegate void _IKRT_EventEvents_OnPropertyChangeEventHandler(int ID_Sig, object Sender);
}
