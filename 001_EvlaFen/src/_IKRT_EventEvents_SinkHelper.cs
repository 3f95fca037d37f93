/*
 * Serves as the COM sink that the event provider advises. When the source fires OnPropertyChange
 * or OnChange, the matching stored delegate, if one is set, is invoked with the event's arguments.
 */
namespace EvlaFen
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IKRT_EventEvents_SinkHelper : _IKRT_EventEvents
    {
        public _IKRT_EventEvents_OnPropertyChangeEventHandler m_OnPropertyChangeDelegate = null;
        public _IKRT_EventEvents_OnChangeEventHandler m_OnChangeDelegate = null;
        /// <summary>
        /// Holds the cookie returned by Advise, which the provider passes back to Unadvise.
        /// </summary>
        public int m_dwCookie = 0;

        internal _IKRT_EventEvents_SinkHelper()
        {
        }

        public void OnPropertyChange(int ID_Sig, object Sender)
        {
            if (m_OnPropertyChangeDelegate != null)
            {
                m_OnPropertyChangeDelegate(ID_Sig, Sender);
            }
        }

        public void OnChange(object Sender)
        {
            if (m_OnChangeDelegate != null)
            {
                m_OnChangeDelegate(Sender);
            }
        }
    }
}
