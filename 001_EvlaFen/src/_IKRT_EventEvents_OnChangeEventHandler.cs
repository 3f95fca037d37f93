/*
 * Delegate type that handlers of an item's OnChange event have.
 */
namespace EvlaFen
{
    public delegate void _IKRT_EventEvents_OnChangeEventHandler(object Sender);
}
