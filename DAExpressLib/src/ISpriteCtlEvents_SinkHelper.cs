/*
 * Receives the ISpriteCtlEvents callbacks and relays each one to its matching public delegate
 * field, passing the arguments through unchanged. Every callback checks its own field first, so an
 * event whose field is null is dropped and the method simply returns. The class only reads these
 * fields and never assigns them outside the constructor, so other code must fill them in. Each
 * field holds one delegate reference, so assigning a new one replaces the earlier handler rather
 * than adding to it.
 */
namespace DAExpressLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops a class interface from being generated, so COM sees the object
    /// only through ISpriteCtlEvents, and FHidden hides the type from type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISpriteCtlEvents_SinkHelper : ISpriteCtlEvents
    {
        /// <summary>
        /// Cookie value, starting at zero; no method of this class reads or changes it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// One delegate field per callback, named after the event it serves; null means no handler
        /// is attached.
        /// </summary>
        public ISpriteCtlEvents_onplaymarkerEventHandler m_onplaymarkerDelegate;
        public ISpriteCtlEvents_onmarkerEventHandler m_onmarkerDelegate;
        public ISpriteCtlEvents_onmousemoveEventHandler m_onmousemoveDelegate;
        public ISpriteCtlEvents_onmouseoverEventHandler m_onmouseoverDelegate;
        public ISpriteCtlEvents_onmouseoutEventHandler m_onmouseoutDelegate;
        public ISpriteCtlEvents_onmousedownEventHandler m_onmousedownDelegate;
        public ISpriteCtlEvents_onmouseupEventHandler m_onmouseupDelegate;
        public ISpriteCtlEvents_ondblclickEventHandler m_ondblclickDelegate;
        public ISpriteCtlEvents_onclickEventHandler m_onclickDelegate;
        public ISpriteCtlEvents_onmedialoadedEventHandler m_onmedialoadedDelegate;
        public ISpriteCtlEvents_onseekEventHandler m_onseekDelegate;
        public ISpriteCtlEvents_onframeseekEventHandler m_onframeseekDelegate;
        public ISpriteCtlEvents_onstopEventHandler m_onstopDelegate;
        public ISpriteCtlEvents_onpauseEventHandler m_onpauseDelegate;
        public ISpriteCtlEvents_onplayEventHandler m_onplayDelegate;

        /// <summary>
        /// Being internal, the sink can only be created from within this assembly. The explicit
        /// zero and null assignments match the defaults the runtime already gives these fields.
        /// </summary>
        internal ISpriteCtlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_onplaymarkerDelegate = null;
            this.m_onmarkerDelegate = null;
            this.m_onmousemoveDelegate = null;
            this.m_onmouseoverDelegate = null;
            this.m_onmouseoutDelegate = null;
            this.m_onmousedownDelegate = null;
            this.m_onmouseupDelegate = null;
            this.m_ondblclickDelegate = null;
            this.m_onclickDelegate = null;
            this.m_onmedialoadedDelegate = null;
            this.m_onseekDelegate = null;
            this.m_onframeseekDelegate = null;
            this.m_onstopDelegate = null;
            this.m_onpauseDelegate = null;
            this.m_onplayDelegate = null;
        }

        /// <summary>
        /// The marker string is forwarded exactly as received, including a null value.
        /// </summary>
        public void onplaymarker(string a)
        {
            if (this.m_onplaymarkerDelegate != null)
            {
                this.m_onplaymarkerDelegate(a);
            }
        }

        public void onmarker(string a)
        {
            if (this.m_onmarkerDelegate != null)
            {
                this.m_onmarkerDelegate(a);
            }
        }

        /// <summary>
        /// The four integers are forwarded in the same order, and this method gives them no meaning
        /// of its own.
        /// </summary>
        public void onmousemove(int a, int b, int c, int d)
        {
            if (this.m_onmousemoveDelegate != null)
            {
                this.m_onmousemoveDelegate(a, b, c, d);
            }
        }

        public void onmouseover()
        {
            if (this.m_onmouseoverDelegate != null)
            {
                this.m_onmouseoverDelegate();
            }
        }

        public void onmouseout()
        {
            if (this.m_onmouseoutDelegate != null)
            {
                this.m_onmouseoutDelegate();
            }
        }

        /// <summary>
        /// The arguments go straight through in the same order as for onmousemove.
        /// </summary>
        public void onmousedown(int a, int b, int c, int d)
        {
            if (this.m_onmousedownDelegate != null)
            {
                this.m_onmousedownDelegate(a, b, c, d);
            }
        }

        public void onmouseup(int a, int b, int c, int d)
        {
            if (this.m_onmouseupDelegate != null)
            {
                this.m_onmouseupDelegate(a, b, c, d);
            }
        }

        public void ondblclick()
        {
            if (this.m_ondblclickDelegate != null)
            {
                this.m_ondblclickDelegate();
            }
        }

        public void onclick()
        {
            if (this.m_onclickDelegate != null)
            {
                this.m_onclickDelegate();
            }
        }

        public void onmedialoaded(string a)
        {
            if (this.m_onmedialoadedDelegate != null)
            {
                this.m_onmedialoadedDelegate(a);
            }
        }

        /// <summary>
        /// The double is passed on as is, with no range check or rounding.
        /// </summary>
        public void onseek(double a)
        {
            if (this.m_onseekDelegate != null)
            {
                this.m_onseekDelegate(a);
            }
        }

        /// <summary>
        /// The frame argument is a uint, so the handler never receives a negative value.
        /// </summary>
        public void onframeseek(uint a)
        {
            if (this.m_onframeseekDelegate != null)
            {
                this.m_onframeseekDelegate(a);
            }
        }

        public void onstop()
        {
            if (this.m_onstopDelegate != null)
            {
                this.m_onstopDelegate();
            }
        }

        public void onpause()
        {
            if (this.m_onpauseDelegate != null)
            {
                this.m_onpauseDelegate();
            }
        }

        /// <summary>
        /// Like the other callbacks, this returns normally when no handler is set, so the event
        /// source gets no error for an unhandled event.
        /// </summary>
        public void onplay()
        {
            if (this.m_onplayDelegate != null)
            {
                this.m_onplayDelegate();
            }
        }
    }
}
