/*
 * Bridges .NET event subscriptions to a COM connection point for the _IKRT_EventEvents source.
 * Each add_ call finds the connection point through Init if needed, creates a fresh sink helper
 * holding one delegate, advises it and keeps it in a list with its cookie. Each remove_ call
 * unadvises the first helper holding an equal delegate; when that was the last helper, it releases
 * the connection point, so the next add_ starts over. Every method locks on the provider itself,
 * so subscription changes from several threads do not interleave.
 */
namespace EvlaFen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class _IKRT_EventEvents_EventProvider : _IKRT_EventEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Init asks it for the connection point every time the
        /// provider starts again from empty.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers in advise order; null before the first add_ and again after the last
        /// remove_.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            UCOMIConnectionPoint pcp = null;
            // The interface id of the outgoing event interface whose connection point is being
            // requested.
            Guid id = new Guid(new byte[] { 0xc1, 0x58, 0x66, 0x62, 0xf7, 0x7b, 0xd3, 0x11, 0x98, 0x40, 0, 0xa0, 0xc9, 0x93, 0xb3, 0xdf });

            this.m_ConnectionPointContainer.FindConnectionPoint(ref id, out pcp);
            this.m_ConnectionPoint = pcp;
            // Init runs only while the connection point is null, which is also the only state in
            // which the list is null, so no live helpers are dropped here.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public _IKRT_EventEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException when container lacks the connection point
            // container interface; nothing else is set up until the first add_.
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        public void add_OnPropertyChange(_IKRT_EventEvents_OnPropertyChangeEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                // This branch runs on the first subscription, or on the first after all were
                // removed, and fetches the connection point and a fresh list.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Each add_ gets its own helper and cookie, so adding the same handler twice
                // advises twice, and each copy needs its own remove_.
                _IKRT_EventEvents_SinkHelper helper = new _IKRT_EventEvents_SinkHelper();
                int pdwCookie = 0;

                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                // The cookie is stored so that remove_ and Finalize can unadvise exactly this
                // sink.
                helper.m_dwCookie = pdwCookie;
                helper.m_OnPropertyChangeDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnPropertyChange(_IKRT_EventEvents_OnPropertyChangeEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                // Before any handler is added, and after the last is removed, the list is null and
                // there is nothing to remove.
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _IKRT_EventEvents_SinkHelper helper = (_IKRT_EventEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Only helpers that hold a property-change delegate can match; helpers
                        // made by add_OnChange have this field null and are skipped.
                        if ((helper.m_OnPropertyChangeDelegate != null) && helper.m_OnPropertyChangeDelegate.Equals(h))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before RemoveAt, so count > 1 means other helpers
                            // remain and the connection stays open. With count 1, the list is now
                            // empty and both fields are released.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_OnChange(_IKRT_EventEvents_OnChangeEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IKRT_EventEvents_SinkHelper helper = new _IKRT_EventEvents_SinkHelper();
                int pdwCookie = 0;

                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnChangeDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnChange(_IKRT_EventEvents_OnChangeEventHandler h)
        {
            Monitor.Enter(this);
            try
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _IKRT_EventEvents_SinkHelper helper = (_IKRT_EventEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Mirrors remove_OnPropertyChange but matches on the change delegate; each
                        // call removes only the first equal handler.
                        if ((helper.m_OnChangeDelegate != null) && helper.m_OnChangeDelegate.Equals(h))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point, letting no exception out. It is a
        /// plain method, not a destructor, so Dispose can call it and the GC never does.
        /// </summary>
        public void Finalize()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    // The list is non-null whenever the connection point is, since Init sets both
                    // and remove_ clears both together.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IKRT_EventEvents_SinkHelper helper = (_IKRT_EventEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the cleanup in Finalize, which C# lets Dispose call because it is a plain method.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
