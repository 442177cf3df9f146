/*
 * Receives calls on the ISGrfxCtlEvents interface and passes each one to the matching field among
 * seven delegate fields, doing nothing when that field is null. The event provider's finalizer
 * walks its helpers and unadvises each one by m_dwCookie, so the cookie on every listed helper
 * must be the value its Advise returned. The internal constructor clears all fields and leaves
 * creation to code in this assembly.
 */
namespace DAExpressLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISGrfxCtlEvents_SinkHelper : DAExpressLib.ISGrfxCtlEvents
    {

        public DAExpressLib.ISGrfxCtlEvents_onmousemoveEventHandler m_onmousemoveDelegate;

        public DAExpressLib.ISGrfxCtlEvents_onmouseoverEventHandler m_onmouseoverDelegate;

        public DAExpressLib.ISGrfxCtlEvents_onmouseoutEventHandler m_onmouseoutDelegate;

        public DAExpressLib.ISGrfxCtlEvents_onmousedownEventHandler m_onmousedownDelegate;

        public DAExpressLib.ISGrfxCtlEvents_onmouseupEventHandler m_onmouseupDelegate;

        public DAExpressLib.ISGrfxCtlEvents_ondblclickEventHandler m_ondblclickDelegate;

        public DAExpressLib.ISGrfxCtlEvents_onclickEventHandler m_onclickDelegate;

        /// <summary>
        /// Advise cookie for this helper; it is 0 from the constructor until assigned.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The four integers go to the handler unchanged and in the same order; onmousedown and
        /// onmouseup pass the same four values the same way.
        /// </summary>
        public void onmousemove(
            int button, 
            int shift, 
            int x, 
            int y)
        {
            if ((this.m_onmousemoveDelegate != null))
            {
                this.m_onmousemoveDelegate(button, shift, x, y);
                return;
            }
        }

        /// <summary>
        /// The over, out, click and double-click callbacks carry no arguments, so their handlers
        /// receive nothing beyond the call itself.
        /// </summary>
        public void onmouseover()
        {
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
        /// Sets the same values the field defaults already give, so a new helper forwards nothing
        /// until a delegate is assigned.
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
