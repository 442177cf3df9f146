/*
 * Maps .NET event subscriptions onto a COM connection point of a container object, for five
 * events. The container is only stored at construction. The first add of any event calls Init,
 * which looks up the connection point for one fixed interface ID and starts a list. Every add
 * advises a new IMMSeqMgrEvents_SinkHelper holding that one handler and records its cookie, and
 * every remove finds the first helper whose delegate for that event equals the one passed,
 * unadvises it and drops it. The last removal, or Dispose, releases the connection point; a lock
 * on the provider guards this state.
 */
namespace DAExpressLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    /// <summary>
    /// The event accessors are written out by hand so that each handler becomes its own advised
    /// sink instead of part of one multicast delegate.
    /// </summary>
    internal sealed class IMMSeqMgrEvents_EventProvider : DAExpressLib.IMMSeqMgrEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept from construction on, so the connection point can be found again after it has been
        /// released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per handler still advised, for all five events together, in the order added;
        /// it is null whenever m_ConnectionPoint is null after a release or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected: add calls Init when this is null, and the last remove and
        /// Dispose return it to null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Add calls this only when the connection point is null, and no sink from an earlier list
        /// is still advised then, so starting an empty list loses nothing.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid eventsIid;
            // The events interface ID is built from sixteen bytes in the layout the Guid(byte[])
            // constructor takes; if the container has no connection point for it,
            // FindConnectionPoint fails and the add that triggered Init fails with it.
            eventsIid = new Guid(new byte[] {
                0xE1,
                0xBA,
                0xA6,
                0xB0,
                0xF0,
                0xAA,
                0xD0,
                0x11,
                0xA1,
                0x52,
                0x00,
                0xA0,
                0xC9,
                0x08,
                0xDB,
                0x96
            });
            // The connection point is obtained from the container once per connected period and
            // kept until the last sink is gone.
            this.m_ConnectionPointContainer.FindConnectionPoint(
                ref eventsIid,
                out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// oninit follows the same add and remove pattern as the other four events; only the
        /// delegate field set on the helper differs.
        /// </summary>
        public event IMMSeqMgrEvents_oninitEventHandler oninit
        {
            add
            {
                // add, remove and Dispose all lock the provider, since each of them reads and
                // replaces the connection point and the list.
                lock(this)
                {
                    // Connects on the first subscription, and again on the first one after a full
                    // release or Dispose.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper;
                    sinkHelper = new DAExpressLib.IMMSeqMgrEvents_SinkHelper();
                    int cookie;
                    cookie = 0;
                    // Advise comes before the helper is stored, so a failed Advise leaves the list
                    // unchanged and nothing to unadvise later.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // The cookie ties this helper to its advise, and Unadvise needs it to detach
                    // exactly this sink.
                    sinkHelper.m_dwCookie = cookie;
                    // Only m_oninitDelegate is set; the four other fields stay null, so removes
                    // for other events pass over this helper.
                    sinkHelper.m_oninitDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock(this)
                {
                    // With a null list, nothing is advised, and removing any handler does nothing.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count;
                        // The count is taken before removal; 1 means the helper about to be
                        // removed is the only sink left across all five events.
                        count = this.m_aEventSinkHelpers.Count;
                        int index;
                        index = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper;
                                sinkHelper = ((DAExpressLib.IMMSeqMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // The match is by delegate equality (same method and target), so
                                // removing needs a delegate equal to the one added. A handler that
                                // was never added, or was added only to another event, matches
                                // nothing and changes nothing.
                                if (((sinkHelper.m_oninitDelegate != null) 
                                            && sinkHelper.m_oninitDelegate.Equals(value)))
                                {
                                    // Only the first match, the earliest added, is removed, so a
                                    // handler added twice needs two removes before it stops
                                    // running.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Other sinks remain, so the connection point stays open for
                                    // them. For example, after oninit, onplay and onstop were each
                                    // added once, count is 3; removing oninit leaves 2 sinks and
                                    // the same connection point.
                                    if ((count > 1))
                                    {
                                        break;
                                    }
                                    // This was the last sink, so the connection point is released
                                    // and both fields are cleared; the next add calls Init again
                                    // on the stored container.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                // When no helper matches, the loop ends after index count - 1
                                // without unadvising anything.
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each onplay handler gets its own sink; two handlers on onplay mean two advised sinks,
        /// each with its own cookie.
        /// </summary>
        public event IMMSeqMgrEvents_onplayEventHandler onplay
        {
            add
            {
                lock(this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper;
                    sinkHelper = new DAExpressLib.IMMSeqMgrEvents_SinkHelper();
                    int cookie;
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the onplay field is set; the handler receives the event's int argument
                    // unchanged from the sink.
                    sinkHelper.m_onplayDelegate = value;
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
                                DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper;
                                sinkHelper = ((DAExpressLib.IMMSeqMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // Matching the onplay field alone means a helper added for another
                                // event is never removed by an onplay remove, even if the
                                // delegates were equal.
                                if (((sinkHelper.m_onplayDelegate != null) 
                                            && sinkHelper.m_onplayDelegate.Equals(value)))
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
        /// onstop uses the same pattern; its helper carries only m_onstopDelegate.
        /// </summary>
        public event IMMSeqMgrEvents_onstopEventHandler onstop
        {
            add
            {
                lock(this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper;
                    sinkHelper = new DAExpressLib.IMMSeqMgrEvents_SinkHelper();
                    int cookie;
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the onstop field is set, so removes for the other events skip this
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
                                DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper;
                                sinkHelper = ((DAExpressLib.IMMSeqMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // The earliest onstop helper with an equal delegate is removed,
                                // and the others stay advised.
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
        /// onpause uses the same pattern; its helper carries only m_onpauseDelegate.
        /// </summary>
        public event IMMSeqMgrEvents_onpauseEventHandler onpause
        {
            add
            {
                lock(this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper;
                    sinkHelper = new DAExpressLib.IMMSeqMgrEvents_SinkHelper();
                    int cookie;
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the onpause field is set, so the helper acts on pause calls alone.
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
                                DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper;
                                sinkHelper = ((DAExpressLib.IMMSeqMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // An onpause remove that matches nothing leaves both the list and
                                // the connection point as they were.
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
        /// onseek uses the same pattern; its handler takes the event's int argument and a double.
        /// </summary>
        public event IMMSeqMgrEvents_onseekEventHandler onseek
        {
            add
            {
                lock(this)
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper;
                    sinkHelper = new DAExpressLib.IMMSeqMgrEvents_SinkHelper();
                    int cookie;
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the onseek field is set, so the helper passes on seek calls and their
                    // double argument.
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
                                DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper;
                                sinkHelper = ((DAExpressLib.IMMSeqMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // The matched onseek helper is unadvised by its own cookie, and
                                // other onseek handlers keep their sinks.
                                if (((sinkHelper.m_onseekDelegate != null) 
                                            && sinkHelper.m_onseekDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count > 1))
                                    {
                                        break;
                                    }
                                    // When count was 1, removing this last onseek sink returns the
                                    // provider to the state it had right after construction.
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
        /// Only stores the container, and nothing is advised until the first add. The cast throws
        /// InvalidCastException if the object does not implement IConnectionPointContainer.
        /// </summary>
        public IMMSeqMgrEvents_EventProvider(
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
                    // A null connection point means nothing is advised, so Dispose on an unused or
                    // already released provider does nothing, and a second call is harmless.
                    if ((this.m_ConnectionPoint != null))
                    {
                        foreach (DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        {
                            // Each remaining sink is unadvised by its saved cookie; the list is
                            // then dropped rather than emptied.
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
