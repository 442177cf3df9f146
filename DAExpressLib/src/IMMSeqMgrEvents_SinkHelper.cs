/*
 * Receives calls on the IMMSeqMgrEvents interface and passes each one to the matching delegate
 * field, with its arguments unchanged. Each of the five callbacks has its own field. A callback
 * whose field is null does nothing and returns normally, so no exception reaches the caller for a
 * missing handler. The internal constructor keeps creation inside this assembly, and every field
 * starts out null with a cookie of 0 until some caller sets it.
 */
namespace DAExpressLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMMSeqMgrEvents_SinkHelper : DAExpressLib.IMMSeqMgrEvents
    {

        public DAExpressLib.IMMSeqMgrEvents_oninitEventHandler m_oninitDelegate;

        public DAExpressLib.IMMSeqMgrEvents_onplayEventHandler m_onplayDelegate;

        public DAExpressLib.IMMSeqMgrEvents_onstopEventHandler m_onstopDelegate;

        public DAExpressLib.IMMSeqMgrEvents_onpauseEventHandler m_onpauseDelegate;

        public DAExpressLib.IMMSeqMgrEvents_onseekEventHandler m_onseekDelegate;

        /// <summary>
        /// Cookie integer kept beside the delegates; it stays 0 until it is assigned from outside
        /// this class.
        /// </summary>
        public int m_dwCookie;

        public void oninit()
        {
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

        /// <summary>
        /// Forwards both the element ID string and the seek time, with no check or conversion of
        /// either.
        /// </summary>
        public void onseek(
            string mmlElementID, 
            double seekTime)
        {
            if ((this.m_onseekDelegate != null))
            {
                this.m_onseekDelegate(mmlElementID, seekTime);
                return;
            }
        }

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
}
