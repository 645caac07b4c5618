/*
 * Fetches a server's announcement over HTTP and publishes it through GetAnnouncementEvent. It also
 * holds a server list and an auto-show flag for other code to read and set. ReqGetAnnouncement is
 * an iterator, so nothing runs until it is enumerated, for example by a coroutine runner. It
 * yields on the WWW request and resumes once the request completes. Request errors and parse
 * errors are swallowed, so the event fires only on success.
 */
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Newtonsoft.Json;
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

namespace Acme.Svc
{
    public class AnnouncementSvc : SvcBase<AnnouncementSvc>
    {
        public AnnouncementSvc()
        {
        }

        /// <summary>
        /// Defaults to true; nothing in this class reads or changes it, so callers control when
        /// announcements pop up automatically.
        /// </summary>
        private bool mIsAutoShowAnnouncement = true;
        public bool IsAutoShowAnnouncement
        {
            get { return mIsAutoShowAnnouncement; }
            set { mIsAutoShowAnnouncement = value; }
        }

        private List<ServerEntity> mServerList = new List<ServerEntity>();
        /// <summary>
        /// Exposes the backing list itself, so callers that add to it change this service's list;
        /// this class never fills it.
        /// </summary>
        public List<ServerEntity> ServerList
        {
            get { return mServerList; }
        }

        public event Action<AnnouncementEntity> GetAnnouncementEvent;
        private void RaiseGetAnnouncementEvent(AnnouncementEntity announcement)
        {
            if (GetAnnouncementEvent != null)
            {
                GetAnnouncementEvent(announcement);
            }
        }
        public IEnumerator ReqGetAnnouncement(string serverId)
        {
            string url = GetAnnouncementUrl(serverId);
            WWW getData = new WWW(url);
            yield return getData;

            // A network error ends the iterator silently, with no event and no error report.
            if (getData.error == null)
            {
                try
                {
                    // Because the event is raised inside the try, an exception thrown by a
                    // subscriber is also caught and discarded along with parse failures.
                    AnnouncementEntity announcement = JsonConvert.DeserializeObject<AnnouncementEntity>(getData.text);
                    RaiseGetAnnouncementEvent(announcement);
                }
                catch (System.Exception)
                {

                }
            }
        }

        private string GetAnnouncementUrl(string serverId)
        {
            U8PkgInfo pkgInfo = Singleton<SysSvc>.Instance.PkgInfo;
            // The URL combines SysSvc's MgtUrl, the package AppId and the server id as query
            // parameters.
            string getUrl = string.Format("{0}/servermgt/getannouncement_v2?appid_v2={1}&serid={2}",
                Singleton<SysSvc>.Instance.MgtUrl, pkgInfo.AppId, serverId);
            return getUrl;
        }
    }

    /// <summary>
    /// Data object that Json.NET fills from the announcement response body by matching property
    /// names. It carries both a default Content and an English Content_EN text.
    /// </summary>
    public class AnnouncementEntity
    {
        public AnnouncementEntity()
        {
        }

        public int Id { get; set; }
        public string AppId { get; set; }
        public string SerId { get; set; }
        public string Content { get; set; }
        public string Content_EN { get; set; }
        public long ModiTimestamp { get; set; }
    }
}
