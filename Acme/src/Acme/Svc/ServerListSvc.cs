/*
 * Fetches the game server list over HTTP, keeps it sorted, and remembers which server was entered
 * last. Init loads the last-entered id from LocalSvc. Setting CurServer writes the new id back
 * through the private LastEnterServerId setter. ReqGetServerList is a coroutine that downloads
 * JSON, replaces ServerList, and reports the outcome through GetServerListEvent.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Newtonsoft.Json;

using UnityEngine;
using Acme.Client.Net;

using Acme.Blocks;

using Acme.Server.Common;

namespace Acme.Svc
{
    /// <summary>
    /// ServerListSvc。
    /// </summary>    
    public class ServerListSvc : SvcBase<ServerListSvc>
    {
        public string mLastEnterServerId = string.Empty;

        public ServerListSvc()
        {

        }

        public override void Init()
        {
            base.Init();

            mLastEnterServerId = Singleton<LocalSvc>.Instance.ReadLastEnterServerId();
        }

        public string LastEnterServerId
        {
            get { return mLastEnterServerId; }
            // Every assignment through this setter is saved via LocalSvc. Writing the public field
            // mLastEnterServerId directly is not saved.
            private set
            {
                mLastEnterServerId = value;
                Singleton<LocalSvc>.Instance.SaveLastEnterServerId(mLastEnterServerId);
            }
        }

        public event Action<bool> GetServerListEvent;
        void RaiseGetServerListEvent(bool isSucc)
        {
            if (null != GetServerListEvent)
                GetServerListEvent(isSucc);
        }

        List<ServerEntity> mServerList = new List<ServerEntity>();
        public List<ServerEntity> ServerList
        {
            get { return mServerList; }
        }
        ServerEntity mCurServer;
        public ServerEntity CurServer
        {
            get { return mCurServer; }
            set
            {
                mCurServer = value;
                LastEnterServerId = mCurServer.SerId;
            }
        }

        /// <summary>
        /// Must be run as a coroutine, since the yield waits for the WWW download. Listeners get
        /// true only when the request had no error and the JSON parsed; a network error or a parse
        /// exception both give false.
        /// </summary>
        public IEnumerator ReqGetServerList()
        {
            string url = GetServerListUrl();
            WWW getData = new WWW(url);
            yield return getData;
            if (getData.error == null)
            {
                try
                {
                    List<ServerEntity> retData = JsonConvert.DeserializeObject<List<ServerEntity>>(getData.text);
                    mServerList.Clear();
                    mServerList.AddRange(retData);
                    // Sorts descending by Order, so orders 1, 5, 3 become 5, 3, 1.
                    mServerList.Sort((x, y) => { return y.Order - x.Order; });
                    RaiseGetServerListEvent(true);
                }
                catch (Exception)
                {
                    RaiseGetServerListEvent(false);
                }

            }
            else
            {
                RaiseGetServerListEvent(false);
            }
        }

        string GetServerListUrl()
        {
            U8PkgInfo pkgInfo = Singleton<SysSvc>.Instance.PkgInfo;
            U8ExtendEntity u8Extend = Singleton<SysSvc>.Instance.GetU8Extend();
            // The placeholders are filled in order with MgtUrl from SysSvc, then the app id,
            // package mode, channel id and version code.
            return string.Format("{0}/servermgt/getserverlist_v2?appid_v2={1}&mode={2}&channelid={3}&verCode={4}",
                Singleton<SysSvc>.Instance.MgtUrl,
                pkgInfo.AppId, u8Extend.PkgMode,
                pkgInfo.ChannelId, pkgInfo.VersionCode);
        }

    }
}
