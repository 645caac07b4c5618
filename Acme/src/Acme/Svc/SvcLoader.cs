/*
 * Gathers the service singletons into one list when initialised, then passes each Sweep call on to
 * every service in that list, in list order.
 */
using System.Collections.Generic;

namespace Acme.Svc
{
	using Acme.Server.Common;
	
	public class SvcLoader : Singleton<SvcLoader>
	{
		private List<ISvc> mSvcList = new List<ISvc>();
		
		public SvcLoader()
			: base()
		{}
		
		public override void Init()
		{
			base.Init();
			
			// Sweep only reaches services added here, so Init must run first. A second Init call
			// would append the whole set again, and each service would then be swept twice.
			mSvcList.AddRange(new List<ISvc>()
				{
				 	NetSvc.Instance,
				    TimeSvc.Instance, 
					ItemSvc.Instance,
				    AccountSvc.Instance,
					PlayerSvc.Instance,
					UserSvc.Instance, 
					CardCaseSvc.Instance,
					StoreSvc.Instance,
					RankSvc.Instance,
					LobbySvc.Instance,
					ActivitySvc.Instance,
					MailSvc.Instance,
					FriendSvc.Instance,
					ArenaSvc.Instance,
					FightSvc.Instance,
					GatewaySvc.Instance,
					RemoteStorageSvc.Instance,							
					JJSvc.Instance,
					KKSvc.Instance,
					MiscSvc.Instance,
					FRecSvc.Instance,
					EVERankSvc.Instance,
					HookSvc.Instance,
					TavernSvc.Instance,
                    FuncOpenSvc.Instance,
					CardSvc.Instance,
					BoxSvc.Instance,
					CardLotterySvc.Instance,
					YuanZhengSvc.Instance,
					RedPointSvc.Instance
				});
		}
		
		public void Sweep()
		{
			foreach(var svc in mSvcList)
				svc.Sweep();
		}
	}
}
