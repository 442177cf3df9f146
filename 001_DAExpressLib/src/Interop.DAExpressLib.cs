namespace DAExpressLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    /// <summary>
    /// Turns .NET event subscriptions on the sequencer into COM connection-point advises. The add
    /// and remove pairs for onplay, onstop, onpause and onseek are identical except for the
    /// delegate field they use.
    /// </summary>
    internal sealed class IMMSeqEvents_EventProvider : DAExpressLib.IMMSeqEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Sets the connection point and a new empty list together. The add and remove accessors
        /// rely on the two fields being either both set or both null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid eventsIid;
            // These 16 bytes are the IID of the event interface this provider listens to. They
            // must match what the component exposes, or no connection point is found and the add
            // fails.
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
            // The component looks up its connection point for that IID. A failing result comes
            // back as an exception, before any field is changed.
            this.m_ConnectionPointContainer.FindConnectionPoint(
                ref eventsIid,
                out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event IMMSeqEvents_onplayEventHandler onplay
        {
            add
            {
                // One lock covers all four events because they share the one list and connection
                // point.
                lock(this)
                {
                    // The connection point is found lazily on the first add, and again after the
                    // last remove has cleared it.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    DAExpressLib.IMMSeqEvents_SinkHelper sinkHelper;
                    // Every subscription gets its own helper and its own Advise, even for an event
                    // already subscribed, so each one can be unadvised on its own.
                    sinkHelper = new DAExpressLib.IMMSeqEvents_SinkHelper();
                    int cookie;
                    cookie = 0;
                    // Advise runs before the helper is stored, so if it throws, the list is left
                    // as it was. The cookie it returns identifies this single advise and is needed
                    // later for Unadvise.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only this event's delegate is set. The helper's other delegates stay null,
                    // so the component's calls for other events reach it and do nothing.
                    sinkHelper.m_onplayDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock(this)
                {
                    // The list is null before the first add and after the last remove, and a
                    // remove in either state does nothing.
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
                                // This matches the first helper holding an equal delegate for this
                                // event. Helpers subscribed to other events hold null here and are
                                // skipped. A delegate added twice has two helpers and needs two
                                // removes, and a value never added leaves everything unchanged.
                                if (((sinkHelper.m_onplayDelegate != null) 
                                            && sinkHelper.m_onplayDelegate.Equals(value)))
                                {
                                    // Only the matched helper is removed, and the loop exits right
                                    // after, so the stale count and index are never used on the
                                    // shortened list.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // The cookie saved at add time is passed back here. Each
                                    // helper has its own cookie, so only this one subscription
                                    // stops receiving calls.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // count was read before RemoveAt, so count > 1 means at least
                                    // one other subscription, for any of the four events, still
                                    // holds a cookie on this connection point, and the connection
                                    // must stay. For example, with helpers for onplay, onstop and
                                    // onplay, removing the first onplay sees count 3, so two
                                    // helpers stay advised.
                                    if ((count > 1))
                                    {
                                        break;
                                    }
                                    // This is reached only when the removed helper was the single
                                    // entry. The connection point is released and both fields are
                                    // cleared together, so the next add sees a null connection
                                    // point and runs Init again.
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
        /// Same add and remove rules as onplay, using the onstop delegate field.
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
        /// Same add and remove rules as onplay, using the onpause delegate field.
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
        /// Same add and remove rules as onplay, using the onseek delegate field.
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

        public IMMSeqEvents_EventProvider(
            object container)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer. Nothing is connected until the first add.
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
                    if ((this.m_ConnectionPoint != null))
                    {
                        foreach (DAExpressLib.IMMSeqEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        {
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

    /// <summary>
    /// ClassInterface None leaves COM callers with only the implemented event interface, and
    /// FHidden keeps the type out of type-library browsers. The component calls these methods
    /// through the connection point.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMMSeqMgrEvents_SinkHelper : DAExpressLib.IMMSeqMgrEvents
    {

        /// <summary>
        /// These are public so the provider can set them. At most one of them is set per helper.
        /// </summary>
        public DAExpressLib.IMMSeqMgrEvents_oninitEventHandler m_oninitDelegate;

        public DAExpressLib.IMMSeqMgrEvents_onplayEventHandler m_onplayDelegate;

        public DAExpressLib.IMMSeqMgrEvents_onstopEventHandler m_onstopDelegate;

        public DAExpressLib.IMMSeqMgrEvents_onpauseEventHandler m_onpauseDelegate;

        public DAExpressLib.IMMSeqMgrEvents_onseekEventHandler m_onseekDelegate;

        /// <summary>
        /// The cookie from Advise, 0 until it returns. The provider passes it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void oninit()
        {
            // A helper receives every event of the interface but holds only one delegate, so a
            // call for an event it was not subscribed to returns without effect.
            if ((this.m_oninitDelegate != null))
            {
                this.m_oninitDelegate();
                return;
            }
        }

        public void onplay(
            string mmlElementID)
        {
            if ((this.m_onplayDelegate != null))
            {
                // The element ID is passed through unchanged.
                this.m_onplayDelegate(mmlElementID);
                return;
            }
        }

        public void onstop(
            string mmlElementID)
        {
            if ((this.m_onstopDelegate != null))
            {
                this.m_onstopDelegate(mmlElementID);
                return;
            }
        }

        public void onpause(
            string mmlElementID)
        {
            if ((this.m_onpauseDelegate != null))
            {
                this.m_onpauseDelegate(mmlElementID);
                return;
            }
        }

        public void onseek(
            string mmlElementID, 
            double seekTime)
        {
            if ((this.m_onseekDelegate != null))
            {
                // The element ID and seek time are passed through unchanged.
                this.m_onseekDelegate(mmlElementID, seekTime);
                return;
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates helpers. Everything starts cleared until the
        /// provider fills in one delegate and the cookie.
        /// </summary>
        internal IMMSeqMgrEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_oninitDelegate = null;
            this.m_onplayDelegate = null;
            this.m_onstopDelegate = null;
            this.m_onpauseDelegate = null;
            this.m_onseekDelegate = null;
        }
    }

    /// <summary>
    /// Same connection-point scheme as the sequencer provider, here for oninit, onplay, onstop,
    /// onpause and onseek, with IMMSeqMgrEvents_SinkHelper as the sink.
    /// </summary>
    internal sealed class IMMSeqMgrEvents_EventProvider : DAExpressLib.IMMSeqMgrEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Sets the connection point and list together, as in the sequencer provider.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid eventsIid;
            // IID of this provider's event interface. It follows the same rule as the one in the
            // sequencer provider.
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
            this.m_ConnectionPointContainer.FindConnectionPoint(
                ref eventsIid,
                out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Same add and remove rules as the sequencer's onplay, using the oninit delegate field.
        /// </summary>
        public event IMMSeqMgrEvents_oninitEventHandler oninit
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
                    // The helper is advised before it is stored, so a failed Advise leaves the
                    // list unchanged.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_oninitDelegate = value;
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
                                if (((sinkHelper.m_oninitDelegate != null) 
                                            && sinkHelper.m_oninitDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Count is taken before removal, so the connection is released
                                    // only when this was the last subscription across all five
                                    // events.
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
        /// Same rules as oninit, using the onplay delegate field.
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
        /// Same rules as oninit, using the onstop delegate field.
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
        /// Same rules as oninit, using the onpause delegate field.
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
        /// Same rules as oninit, using the onseek delegate field.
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
                                if (((sinkHelper.m_onseekDelegate != null) 
                                            && sinkHelper.m_onseekDelegate.Equals(value)))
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

        public IMMSeqMgrEvents_EventProvider(
            object container)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer. The connection is made on the first add.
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
                    if ((this.m_ConnectionPoint != null))
                    {
                        foreach (DAExpressLib.IMMSeqMgrEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        {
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

    /// <summary>
    /// Sink for the graphics control's mouse events. As with the sequencer sinks, each helper
    /// carries one delegate and ignores calls for the other events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISGrfxCtlEvents_SinkHelper : DAExpressLib.ISGrfxCtlEvents
    {

        /// <summary>
        /// These are public so a provider can set one of them after Advise. The rest stay null.
        /// </summary>
        public DAExpressLib.ISGrfxCtlEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public DAExpressLib.ISGrfxCtlEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public DAExpressLib.ISGrfxCtlEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public DAExpressLib.ISGrfxCtlEvents_onmousedownEventHandler m_onmousedownDelegate;

        public DAExpressLib.ISGrfxCtlEvents_onmouseupEventHandler m_onmouseupDelegate;

        public DAExpressLib.ISGrfxCtlEvents_ondblclickEventHandler m_ondblclickDelegate;

        public DAExpressLib.ISGrfxCtlEvents_onclickEventHandler m_onclickDelegate;

        /// <summary>
        /// The cookie from Advise, 0 until it returns. It is needed to unadvise this helper.
        /// </summary>
        public int m_dwCookie;

        public void onmousemove(
            int button, 
            int shift, 
            int x, 
            int y)
        {
            // Button, shift and coordinates are forwarded unchanged. A helper without a mouse-move
            // delegate ignores the call.
            if ((this.m_onmousemoveDelegate != null))
            {
                this.m_onmousemoveDelegate(button, shift, x, y);
                return;
            }
        }

        public void onmouseover()
        {
            // Hover events carry no arguments. Only a helper subscribed to mouse-over acts on
            // them.
            if ((this.m_onmouseoverDelegate != null))
            {
                this.m_onmouseoverDelegate();
                return;
            }
        }

        public void onmouseout()
        {
            if ((this.m_onmouseoutDelegate != null))
            {
                this.m_onmouseoutDelegate();
                return;
            }
        }

        public void onmousedown(
            int button, 
            int shift, 
            int x, 
            int y)
        {
            // Arguments are forwarded unchanged, as for mouse-move.
            if ((this.m_onmousedownDelegate != null))
            {
                this.m_onmousedownDelegate(button, shift, x, y);
                return;
            }
        }

        public void onmouseup(
            int button, 
            int shift, 
            int x, 
            int y)
        {
            // Arguments are forwarded unchanged, as for mouse-move.
            if ((this.m_onmouseupDelegate != null))
            {
                this.m_onmouseupDelegate(button, shift, x, y);
                return;
            }
        }

        public void ondblclick()
        {
            if ((this.m_ondblclickDelegate != null))
            {
                this.m_ondblclickDelegate();
                return;
            }
        }

        public void onclick()
        {
            if ((this.m_onclickDelegate != null))
            {
                this.m_onclickDelegate();
                return;
            }
        }

        /// <summary>
        /// Everything starts cleared until a provider fills in one delegate and the cookie.
        /// </summary>
        internal ISGrfxCtlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_onmousemoveDelegate = null;
            this.m_onmouseoverDelegate = null;
            this.m_onmouseoutDelegate = null;
            this.m_onmousedownDelegate = null;
            this.m_onmouseupDelegate = null;
            this.m_ondblclickDelegate = null;
            this.m_onclickDelegate = null;
        }
    }
}
