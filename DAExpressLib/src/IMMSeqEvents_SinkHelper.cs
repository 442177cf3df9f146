/*
 * Receives event calls from a connection point and forwards each one to the handler its provider
 * stored, passing the arguments through unchanged. The provider sets the public fields right after
 * Advise, the cookie first, so a call that arrives in between finds every delegate null and is
 * dropped.
 */
namespace DAExpressLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sink for the sequencer's events, created by IMMSeqEvents_EventProvider for each
    /// subscription. As with the other sinks, each helper carries one delegate and ignores calls
    /// for the other events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMMSeqEvents_SinkHelper : DAExpressLib.IMMSeqEvents
    {

        public DAExpressLib.IMMSeqEvents_onplayEventHandler m_onplayDelegate;

        public DAExpressLib.IMMSeqEvents_onstopEventHandler m_onstopDelegate;

        public DAExpressLib.IMMSeqEvents_onpauseEventHandler m_onpauseDelegate;

        public DAExpressLib.IMMSeqEvents_onseekEventHandler m_onseekDelegate;

        /// <summary>
        /// Cookie from Advise, used only by the provider to Unadvise; it is unrelated to the
        /// lCookie argument of the event methods.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// A null delegate makes the call do nothing; an exception from the handler is not caught
        /// here.
        /// </summary>
        public void onplay(
            int lCookie)
        {
            if ((this.m_onplayDelegate != null))
            {
                this.m_onplayDelegate(lCookie);
                return;
            }
        }

        public void onstop(
            int lCookie)
        {
            if ((this.m_onstopDelegate != null))
            {
                this.m_onstopDelegate(lCookie);
                return;
            }
        }

        public void onpause(
            int lCookie)
        {
            if ((this.m_onpauseDelegate != null))
            {
                this.m_onpauseDelegate(lCookie);
                return;
            }
        }

        public void onseek(
            int lCookie, 
            double dblSeekTime)
        {
            if ((this.m_onseekDelegate != null))
            {
                this.m_onseekDelegate(lCookie, dblSeekTime);
                return;
            }
        }

        /// <summary>
        /// Starts with no cookie and no handler.
        /// </summary>
        internal IMMSeqEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_onplayDelegate = null;
            this.m_onstopDelegate = null;
            this.m_onpauseDelegate = null;
            this.m_onseekDelegate = null;
        }
    }
}
