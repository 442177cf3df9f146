/*
 * Receives IPathCtlEvents calls from COM and forwards each one to its matching delegate field,
 * skipping the call when that field is null. The event provider sets exactly one field per helper
 * and stores its Advise cookie in m_dwCookie for the later Unadvise. The six methods never touch
 * the cookie.
 */
namespace DAExpressLib
{
	using System;
	using System.Runtime.InteropServices;

	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IPathCtlEvents_SinkHelper : IPathCtlEvents
	{
		public IPathCtlEvents_onstopEventHandler m_onstopDelegate = null;
		
		public void onstop()
		{
			if (m_onstopDelegate != null) m_onstopDelegate();
		}
		
		public IPathCtlEvents_onplayEventHandler m_onplayDelegate = null;
		
		public void onplay()
		{
			if (m_onplayDelegate != null) m_onplayDelegate();
		}
		
		public IPathCtlEvents_onpauseEventHandler m_onpauseDelegate = null;
		
		public void onpause()
		{
			if (m_onpauseDelegate != null) m_onpauseDelegate();
		}
		
		public IPathCtlEvents_onseekEventHandler m_onseekDelegate = null;
		
		public void onseek(double dblNewTime)
		{
			if (m_onseekDelegate != null) m_onseekDelegate(dblNewTime);
		}
		
		public IPathCtlEvents_onplaymarkerEventHandler m_onplaymarkerDelegate = null;
		
		/// <summary>
		/// BStr marshaling makes the COM string argument arrive as a .NET string, which is passed
		/// on as is.
		/// </summary>
		public void onplaymarker([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bstrKey)
		{
			if (m_onplaymarkerDelegate != null) m_onplaymarkerDelegate(bstrKey);
		}
		
		public IPathCtlEvents_onmarkerEventHandler m_onmarkerDelegate = null;
		
		public void onmarker([MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bstrKey)
		{
			if (m_onmarkerDelegate != null) m_onmarkerDelegate(bstrKey);
		}
		
		/// <summary>
		/// Written by the provider after Advise; it remains 0 until then.
		/// </summary>
		public int m_dwCookie = 0;
		internal IPathCtlEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_onstopDelegate = null;
			m_onplayDelegate = null;
			m_onpauseDelegate = null;
			m_onseekDelegate = null;
			m_onplaymarkerDelegate = null;
			m_onmarkerDelegate = null;
			return;
		}
	}
}
