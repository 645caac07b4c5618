/*
 * Sends the account's token and uid to the server for validation and passes the reply to the
 * callback given with the request.
 */
using System;

namespace Acme.Svc
{
    using Acme.Server.Common;
        
	using Acme.Client.Net;
	using Acme.Protoes;
	
	public class UserSvc : SvcBase<UserSvc>
	{
		private Action<SC_User_ValidateToken> mValidateTokenCb;
		
		public UserSvc()
		    : base()
		{}
        
		public override void Init()
		{
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_User_ValidateToken>(CMD_User.CMD_SC_User_ValidateToken, RespValidateToken));
		}
        
		/// <summary>
		/// Only one callback is held. A second request sent before the reply replaces the first
		/// caller's callback.
		/// </summary>
		public void ReqValidateToken(Action<SC_User_ValidateToken> cb)
		{
		    mValidateTokenCb = cb;
			
			var protoData = new CS_User_ValidateToken()
			{
			    Token = Singleton<AccountSvc>.Instance.Token,
			    UId = Singleton<AccountSvc>.Instance.Uid
			};
			
			NetSvc.SocketSvcInstance.SendProtoData(CMD_User.CMD_CS_User_ValidateToken, protoData);
		}
		
		private void RespValidateToken(SocketSvc session, string cmdId, SC_User_ValidateToken protoData)
		{
			if(mValidateTokenCb != null)
			{
				// The field is cleared before the call, so each callback runs at most once and may
				// itself start a new validation.
				var tmp = mValidateTokenCb;
				mValidateTokenCb = null;
				tmp(protoData);
			}
		}
	}
}
