/*
 * Turns .NET event subscriptions into COM connection-point advises on a container object. The
 * constructor stores the container. The first add on any of the four events looks up the
 * connection point for one fixed interface ID and creates the sink list. Each add advises a new
 * IMMSeqEvents_SinkHelper that holds just that handler and its cookie, and each remove unadvises
 * the first matching helper. Removing the last helper, or calling Dispose, releases the connection
 * point, so a later add starts over; all of this shared state is changed under a lock on the
 * provider.
 */
namespace DAExpressLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    /// <summary>
    /// Each event has custom add and remove accessors, so the event source sees one sink per
    /// handler rather than one combined multicast delegate.
    /// </summary>
    internal sealed class IMMSeqEvents_EventProvider : DAExpressLib.IMMSeqEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept for the provider's whole life, so Init can look the
        /// connection point up again after it has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per handler still advised, for all four events together, in the order
        /// they were added; it is null before the first add and after the last remove or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected: add calls Init when this is null, and remove and Dispose set
        /// it back to null after releasing it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Add calls this only while m_ConnectionPoint is null, and at those times no sink from an
        /// earlier list is still advised, so a new empty list is safe to start.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid eventsIid;
            // The interface ID is built from sixteen bytes in the layout the Guid(byte[])
            // constructor takes; it has to match an events interface the container exposes, or
            // FindConnectionPoint fails.
            eventsIid = new Guid(new byte[] {
                0xB2,
                0x1D,
                0x24,
                0x4F,
                0x9F,
                0xEE,
                0xD0,
                0x11,
                0x98,
                0x24,
                0x00,
                0x60,
                0x97,
                0xC9,
                0x9E,
                0x51
            });
            // The connection point returned here is kept until the last remove or Dispose releases
            // it.
            this.m_ConnectionPointContainer.FindConnectionPoint(
                ref eventsIid,
                out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each handler gets its own sink and cookie, so adding the same delegate twice advises two
        /// sinks and runs it twice for each onplay call.
        /// </summary>
        public event IMMSeqEvents_onplayEventHandler onplay
        {
            add
            {
                // The lock serializes add, remove and Dispose on this provider, because all of
                // them read and replace the connection point and the list.
                lock(this)
                {
                    // Connects lazily on the first subscription, or on the first one after
                    // everything was removed or disposed.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    DAExpressLib.IMMSeqEvents_SinkHelper sinkHelper;
                    sinkHelper = new DAExpressLib.IMMSeqEvents_SinkHelper();
                    int cookie;
                    cookie = 0;
                    // Advise runs before the helper is stored, so if it throws, the list never
                    // holds a sink that was not connected.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // The cookie is what Unadvise later needs to detach this one sink.
                    sinkHelper.m_dwCookie = cookie;
                    // The other three delegate fields stay null, which lets remove for another
                    // event pass over this helper.
                    sinkHelper.m_onplayDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock(this)
                {
                    // A null list means nothing was added since construction or since the last
                    // release, so the remove does nothing.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count;
                        // count is read before anything is removed, and it tells whether the
                        // matched helper is the last one left across all four events.
                        count = this.m_aEventSinkHelpers.Count;
                        int index;
                        index = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                DAExpressLib.IMMSeqEvents_SinkHelper sinkHelper;
                                sinkHelper = ((DAExpressLib.IMMSeqEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // The match uses delegate equality, so the caller must pass a
                                // delegate equal to the one added (same method and target). A
                                // handler that was never added, or was added to another event,
                                // changes nothing. Only the first match, the earliest added, is
                                // removed.
                                if (((sinkHelper.m_onplayDelegate != null) 
                                            && sinkHelper.m_onplayDelegate.Equals(value)))
                                {
                                    // Removing at index is fine here because the loop always
                                    // breaks after a removal instead of going on to the next
                                    // index.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Other sinks remain, possibly for other events, so the
                                    // connection stays open; for example, with one onplay and one
                                    // onseek sink, count is 2, and removing onplay keeps the
                                    // connection point for onseek.
                                    if ((count > 1))
                                    {
                                        break;
                                    }
                                    // This was the last sink: the connection point is released and
                                    // both fields are cleared, so the next add runs Init again
                                    // through the stored container.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                // With no match, the loop stops after index count - 1 and leaves
                                // everything unchanged.
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same add and remove pattern as onplay; a helper added here carries only
        /// m_onstopDelegate.
        /// </summary>
        public event IMMSeqEvents_onstopEventHandler onstop
        {
            add
            {
                lock(this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    DAExpressLib.IMMSeqEvents_SinkHelper sinkHelper;
                    sinkHelper = new DAExpressLib.IMMSeqEvents_SinkHelper();
                    int cookie;
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the onstop field is set, so removes for other events pass over this
                    // helper.
                    sinkHelper.m_onstopDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock(this)
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count;
                        count = this.m_aEventSinkHelpers.Count;
                        int index;
                        index = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                DAExpressLib.IMMSeqEvents_SinkHelper sinkHelper;
                                sinkHelper = ((DAExpressLib.IMMSeqEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // Only a helper whose onstop delegate equals the one passed in is
                                // matched; earlier helpers for other events are passed over by
                                // index.
                                if (((sinkHelper.m_onstopDelegate != null) 
                                            && sinkHelper.m_onstopDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count > 1))
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as onplay; a helper added here carries only m_onpauseDelegate.
        /// </summary>
        public event IMMSeqEvents_onpauseEventHandler onpause
        {
            add
            {
                lock(this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    DAExpressLib.IMMSeqEvents_SinkHelper sinkHelper;
                    sinkHelper = new DAExpressLib.IMMSeqEvents_SinkHelper();
                    int cookie;
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the onpause field is set, so the helper acts for pause calls alone.
                    sinkHelper.m_onpauseDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock(this)
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count;
                        count = this.m_aEventSinkHelpers.Count;
                        int index;
                        index = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                DAExpressLib.IMMSeqEvents_SinkHelper sinkHelper;
                                sinkHelper = ((DAExpressLib.IMMSeqEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // The earliest onpause helper with an equal delegate is the one
                                // removed when the same handler was added more than once.
                                if (((sinkHelper.m_onpauseDelegate != null) 
                                            && sinkHelper.m_onpauseDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count > 1))
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as onplay; its handler takes the event's int argument and a
        /// double.
        /// </summary>
        public event IMMSeqEvents_onseekEventHandler onseek
        {
            add
            {
                lock(this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    DAExpressLib.IMMSeqEvents_SinkHelper sinkHelper;
                    sinkHelper = new DAExpressLib.IMMSeqEvents_SinkHelper();
                    int cookie;
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the onseek field is set, so removes for other events pass over this
                    // helper.
                    sinkHelper.m_onseekDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock(this)
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count;
                        count = this.m_aEventSinkHelpers.Count;
                        int index;
                        index = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                DAExpressLib.IMMSeqEvents_SinkHelper sinkHelper;
                                sinkHelper = ((DAExpressLib.IMMSeqEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((sinkHelper.m_onseekDelegate != null) 
                                            && sinkHelper.m_onseekDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count > 1))
                                    {
                                        break;
                                    }
                                    // When count was 1, this last removal returns the provider to
                                    // its unconnected state, as it was just after construction.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the container; nothing is connected until the first add. The cast throws
        /// InvalidCastException if the object does not implement IConnectionPointContainer.
        /// </summary>
        public IMMSeqEvents_EventProvider(
            object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            // Every sink still advised is unadvised and the connection point released, as after the
            // last remove. No error gets out, as from a finalizer.
            lock(this)
            {
                try
                {
                    // A null connection point means no sink is advised, so Dispose on an unused or
                    // already released provider does nothing, and a second call is harmless.
                    if ((this.m_ConnectionPoint != null))
                    {
                        foreach (DAExpressLib.IMMSeqEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        {
                            // Each sink is unadvised by the cookie saved when it was added; the
                            // list itself is not emptied but dropped below.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
