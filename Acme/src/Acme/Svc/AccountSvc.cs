/*
 * Handles account login, registration and automatic registration against the server at the
 * package's U8Url, and holds the current login result. Each Req method is a coroutine that builds
 * its parameters from SysSvc's package info and sends a WWW request. It waits for the request to
 * finish, then hands it to RespLogin or RespRegister. Those methods parse the JSON reply and
 * report success and the data object through SelfLoginFinishedEvent or SelfRegisterFinishedEvent.
 * Token and Uid read from LoginRst, and setting LoginRst to a non-null value also saves it through
 * LocalSvc.
 */
using Acme.Client.Core;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Acme.Svc
{
    public class AccountSvc : SvcBase<AccountSvc>
    {
        /// <summary>
        /// Null means no one is logged in; Token and Uid then fall back to an empty string and 0.
        /// </summary>
        U8LoginResult mLoginRst = null;

        public event Action<bool, JObject> SelfLoginFinishedEvent;
        public event Action<bool, JObject> SelfRegisterFinishedEvent;

        public AccountSvc()
        {
        }

        public U8LoginResult LoginRst 
        {
            get { return mLoginRst; }
            // Only non-null values are saved, so Clear's null reaches the field but never calls
            // LocalSvc.
            set 
            {
                mLoginRst = value;

                if (mLoginRst != null)
                {
                    Singleton<LocalSvc>.Instance.SaveLastLoginRst(mLoginRst);
                }
            }
        }

        public void Clear()
        {
            this.LoginRst = null;
        }

        public string Token
        {
            get 
            {
                if (LoginRst == null)
                {
                    return string.Empty;
                }

                return LoginRst.token;
            }
        }

        public int Uid
        {
            get
            {
                if (LoginRst == null)
                {
                    return 0;
                }

                // userID must hold a decimal integer, or int.Parse throws; for example "42" gives
                // 42.
                return int.Parse(mLoginRst.userID);
            }
        }

        /// <summary>
        /// Must be run as a Unity coroutine. Here the parameters go in the query string, joined by
        /// HttpUti, rather than in a form body.
        /// </summary>
        public IEnumerator ReqAutoRegister()
        {
            U8PkgInfo pkgInfo = Singleton<SysSvc>.Instance.PkgInfo;
            int appId = pkgInfo.AppId;

            string loginUrl = string.Format("{0}/user/AutoRegister", pkgInfo.U8Url);
            Dictionary<string, string> para = new Dictionary<string, string>() 
            {
				{ "appid", pkgInfo.AppId.ToString() },
                { "seckey", "YOUR_SECKEY" },
			};
            string strPara = Singleton<HttpUti>.Instance.JoinParaDict(para);
            loginUrl = loginUrl + "?" + strPara;

            WWW www = new WWW(loginUrl);
            // Execution resumes only once the request has completed, successfully or not, so
            // RespLogin always sees a finished request.
            yield return www;

            RespLogin(www);
        }

        public IEnumerator ReqLogin(string loginId, string pwd)
        {
            U8PkgInfo pkgInfo = Singleton<SysSvc>.Instance.PkgInfo;
            int appId = pkgInfo.AppId;
            
            string loginUrl = string.Format("{0}/user/login", pkgInfo.U8Url);
            // Trim is called on both inputs, so a null loginId or pwd throws before any request is
            // sent, and surrounding spaces are dropped.
            Dictionary<string, string> para = new Dictionary<string, string>() 
            {
				{ "appid", appId.ToString() },
				{ "loginid", loginId.Trim() },
				{ "loginpwd", pwd.Trim() },
                { "seckey", "YOUR_SECKEY" },
			};
            // The password goes in the request's body, not its address, where logs would keep it.
            WWW www = new WWW(loginUrl, Singleton<HttpUti>.Instance.ToForm(para));
            yield return www;

            RespLogin(www);
        }

        public IEnumerator ReqRegister(string loginId, string pwd)
        {
            U8PkgInfo pkgInfo = Singleton<SysSvc>.Instance.PkgInfo;
            int appId = pkgInfo.AppId;
            // Only registration also sends the channel id.
            int channelId = pkgInfo.ChannelId;

            string loginUrl = string.Format("{0}/user/register", pkgInfo.U8Url);
            Dictionary<string, string> para = new Dictionary<string, string>()
            {
				{ "appid", appId.ToString() },
                { "loginid", loginId.Trim() },
                { "loginpwd", pwd.Trim() },
                { "seckey", "YOUR_SECKEY" },
                { "ChannelId", channelId.ToString() }
			};
            // The password goes in the request's body, not its address, where logs would keep it.
            WWW www = new WWW(loginUrl, Singleton<HttpUti>.Instance.ToForm(para));
            yield return www;

            RespRegister(www);
        }

        /// <summary>
        /// Success needs a reply with state 0 and an object under data. {"state":0,"data":{...}}
        /// gives true with data, and {"state":0} gives false with null. Any nonzero state, network
        /// error or parse exception gives false. Neither response method stores anything in
        /// LoginRst.
        /// </summary>
        void RespLogin(WWW www)
        {
            bool isSucc = false;
            JObject data = null;

            if (www.error != null)
            {
                // 走LoginEntry 中的逻辑进行自动注册，所以此处不请求自动注册
            }
            else 
            {
                try
                {
                    JObject jWwwRst = JsonConvert.DeserializeObject<JObject>(www.text);
                    if (jWwwRst != null)
                    {
                        int state = jWwwRst.GetValue<int>("state");
                        isSucc = state == 0;
                        if (isSucc)
                        {
                            data = jWwwRst.GetValue<JObject>("data");
                            if (data == null)
                            {
                                isSucc = false;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // The event fires on every path, failures included, so subscribers always learn the
            // outcome; with no subscriber the result is dropped.
            if (SelfLoginFinishedEvent != null)
            {
                SelfLoginFinishedEvent(isSucc, data);
            }
        }

        void RespRegister(WWW www)
        {
            bool isSucc = false;
            JObject data = null;

            if (www.error != null)
            {
                // 走LoginEntry 中的逻辑进行自动注册，所以此处不请求自动注册
            }
            else
            {
                try
                {
                    JObject jWwwRst = JsonConvert.DeserializeObject<JObject>(www.text);
                    if (jWwwRst != null)
                    {
                        int state = jWwwRst.GetValue<int>("state");
                        isSucc = state == 0;
                        if (isSucc)
                        {
                            data = jWwwRst.GetValue<JObject>("data");
                            if (data == null)
                            {
                                isSucc = false;
                            }
                        }
                        else
                        {
                            // Unlike RespLogin, a nonzero state from registration is also passed
                            // to SysEventSvc as an error code.
                            Singleton<SysEventSvc>.Instance.RaiseErrEvent(state);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // As in RespLogin, this fires on every path, including network errors and parse
            // failures.
            if (SelfRegisterFinishedEvent != null)
            {
                SelfRegisterFinishedEvent(isSucc, data);
            }
        }
    }
}
