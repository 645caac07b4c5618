/*
 * Relays errors to ErrEvent subscribers, either as a code with an empty message or as a message
 * with code 0.
 */
using System;

namespace Acme.Svc
{
	public class SysEventSvc : SvcBase<SysEventSvc>
	{
		public SysEventSvc()
			: base()
		{}
		
		
		public event Action<int , string> ErrEvent;
		
		public void RaiseErrEvent(int errCode)
		{
			if(ErrEvent != null)
				ErrEvent(errCode , string.Empty);
		}
		
		public void RaiseErrEvent(string errMsg)
		{
			if(ErrEvent != null)
				ErrEvent(0 , errMsg);
		}
	}
}
