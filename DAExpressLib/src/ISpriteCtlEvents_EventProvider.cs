/*
 * Connects handlers for the sprite control's events to the COM connection point of the object
 * passed to the constructor. The first add finds the connection point through Init. Each add then
 * advises a fresh ISpriteCtlEvents_SinkHelper, stores its cookie and the handler on it, and keeps
 * it in m_aEventSinkHelpers. Each remove finds that helper by delegate equality and unadvises it.
 * Add, Remove and Dispose all lock on the provider, so the list and the connection point change
 * under one lock. When the list empties, or on Dispose, the connection point is released and both
 * fields are reset, so a later add starts over.
 */
namespace DAExpressLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    /// <summary>
    /// Turns .NET event subscriptions on the sprite control into connection-point advises, with
    /// the rules of the sequencer provider. The 15 events share one add and one remove, which
    /// differ only in the delegate field of ISpriteCtlEvents_SinkHelper they use.
    /// </summary>
    internal sealed class ISpriteCtlEvents_EventProvider : DAExpressLib.ISpriteCtlEvents_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor and never cleared, unlike the two fields below, which is
        /// what lets Init run again after the last remove or after Dispose.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per advised subscription, in subscription order. It is null before the
        /// first add and after the connection point is released, and Remove treats null as nothing
        /// to remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected: Add tests it to decide whether Init must run, and Dispose
        /// tests it to decide whether anything needs unadvising.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Sets the connection point and a new empty list together, as in the sequencer provider.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // IID of ISpriteCtlEvents.
            Guid eventsIid = new Guid("FD179532-D86E-11D0-89D6-00A0C90833E6");
            // FindConnectionPoint reports a failing HRESULT as an exception, so if it throws,
            // neither field below is assigned and the next add tries again.
            this.m_ConnectionPointContainer.FindConnectionPoint(
                ref eventsIid,
                out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // The list is replaced only here, right after a new connection point is stored, so
            // every helper in it was advised on the current connection point.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Advises a new helper for every subscription; setDelegate stores the handler in the
        /// helper's field for its event after Advise has returned.
        /// </summary>
        private void Add(Action<DAExpressLib.ISpriteCtlEvents_SinkHelper> setDelegate)
        {
            // Locking on this serializes subscriptions with Remove and Dispose, so Init cannot run
            // twice at once and the list never changes while Remove walks it.
            lock(this)
            {
                // True on the first subscription, and again after the last one was removed or the
                // provider was disposed.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DAExpressLib.ISpriteCtlEvents_SinkHelper sinkHelper;
                sinkHelper = new DAExpressLib.ISpriteCtlEvents_SinkHelper();
                int cookie;
                cookie = 0;
                // Each subscription gets its own sink and cookie, even when the same handler is
                // added twice. If Advise throws, the helper never enters the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is kept on the helper because Unadvise in Remove and Dispose needs
                // it.
                sinkHelper.m_dwCookie = cookie;
                setDelegate(sinkHelper);
                // Only helpers whose Advise returned are listed, so every entry carries a cookie
                // from Advise.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Unadvises the first helper whose field for this event (read by getDelegate) equals
        /// value; the last one also releases the connection point.
        /// </summary>
        private void Remove(Func<DAExpressLib.ISpriteCtlEvents_SinkHelper, Delegate> getDelegate, Delegate value)
        {
            lock(this)
            {
                // Null when nothing was ever added or after the connection point was released;
                // removing then does nothing.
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
                            DAExpressLib.ISpriteCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DAExpressLib.ISpriteCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            Delegate current = getDelegate(sinkHelper);
                            // Helpers added for other events are passed over because getDelegate
                            // reads only this event's field. Delegate equality compares target and
                            // method, so a new delegate for the same method on the same object
                            // also matches. A null value never matches.
                            if (((current != null) 
                                        && current.Equals(value)))
                            {
                                // The loop breaks right after this removal, so the shifted indices
                                // and the stale count are never used again.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before the removal. Example: with three
                                // helpers, removing one leaves two and the connection point stays.
                                // With one helper, the list is now empty and the lines below
                                // release the connection point.
                                if ((count > 1))
                                {
                                    break;
                                }
                                // With no sinks left, the wrapper's reference to the connection
                                // point is released and both fields are cleared, so the next add
                                // runs Init for a fresh one.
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

        /// <summary>
        /// The add lambda captures value, so the helper holds the same delegate that a later remove
        /// with this handler compares against. Subscribing twice creates two sinks and needs two
        /// removes.
        /// </summary>
        public event ISpriteCtlEvents_onplaymarkerEventHandler onplaymarker
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onplaymarkerDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onplaymarkerDelegate, value);
            }
        }

        public event ISpriteCtlEvents_onmarkerEventHandler onmarker
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onmarkerDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onmarkerDelegate, value);
            }
        }

        /// <summary>
        /// As with every event here, each handler gets its own sink, so one method subscribed to
        /// both onmousemove and onmouseover advises two sinks with separate cookies.
        /// </summary>
        public event ISpriteCtlEvents_onmousemoveEventHandler onmousemove
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onmousemoveDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onmousemoveDelegate, value);
            }
        }

        public event ISpriteCtlEvents_onmouseoverEventHandler onmouseover
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onmouseoverDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onmouseoverDelegate, value);
            }
        }

        public event ISpriteCtlEvents_onmouseoutEventHandler onmouseout
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onmouseoutDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onmouseoutDelegate, value);
            }
        }

        public event ISpriteCtlEvents_onmousedownEventHandler onmousedown
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onmousedownDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onmousedownDelegate, value);
            }
        }

        public event ISpriteCtlEvents_onmouseupEventHandler onmouseup
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onmouseupDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onmouseupDelegate, value);
            }
        }

        public event ISpriteCtlEvents_ondblclickEventHandler ondblclick
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_ondblclickDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_ondblclickDelegate, value);
            }
        }

        public event ISpriteCtlEvents_onclickEventHandler onclick
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onclickDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onclickDelegate, value);
            }
        }

        public event ISpriteCtlEvents_onmedialoadedEventHandler onmedialoaded
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onmedialoadedDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onmedialoadedDelegate, value);
            }
        }

        public event ISpriteCtlEvents_onseekEventHandler onseek
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onseekDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onseekDelegate, value);
            }
        }

        public event ISpriteCtlEvents_onframeseekEventHandler onframeseek
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onframeseekDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onframeseekDelegate, value);
            }
        }

        public event ISpriteCtlEvents_onstopEventHandler onstop
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onstopDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onstopDelegate, value);
            }
        }

        public event ISpriteCtlEvents_onpauseEventHandler onpause
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onpauseDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onpauseDelegate, value);
            }
        }

        /// <summary>
        /// Add and Remove must name the same helper field. If they differed, the helper set by add
        /// would never match in remove, and its sink would stay advised until Dispose.
        /// </summary>
        public event ISpriteCtlEvents_onplayEventHandler onplay
        {
            add
            {
                this.Add(sinkHelper => sinkHelper.m_onplayDelegate = value);
            }
            remove
            {
                this.Remove(sinkHelper => sinkHelper.m_onplayDelegate, value);
            }
        }

        public ISpriteCtlEvents_EventProvider(
            object container)
        {
            // The cast throws InvalidCastException when the object lacks
            // IConnectionPointContainer. Nothing is looked up or advised until the first add.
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
                        // The list and the connection point are set and cleared together, so the
                        // list is not null whenever this branch runs.
                        foreach (DAExpressLib.ISpriteCtlEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        {
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        // The container is kept, so an add after Dispose calls Init and connects
                        // again.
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
