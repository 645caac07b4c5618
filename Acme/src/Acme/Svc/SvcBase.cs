/*
 * Base for services that are singletons of their own type, giving each an overridable Sweep that
 * does nothing by default.
 */
using System;
namespace Acme.Svc
{
	using Acme.Server.Common;
	
	public class SvcBase<T> : Singleton<T>, ISvc, Acme.Blocks.ISweep
		where T : SvcBase<T>, IDisposable, new() 
	{
		public SvcBase()
			:  base()
		{}
		
		public virtual void Sweep()
		{}
	}
}
