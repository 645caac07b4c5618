/*
 * Holds client-wide system state: the package info, the management URL and login-button flags
 * learned from a version check, and the music and sound-effect switches saved in PlayerPrefs.
 * ReqCheckVersion is a coroutine that queries the version service at PkgInfo.U8Url. It stores the
 * returned management URL, which Upd_Host and GetUpdUrl build on, and it sets the login flags
 * before raising CheckVersionFinishedEvent. Init loads the audio switches and applies them to the
 * audio manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Acme.Svc
{
    using Acme.Client.Core;
	using Acme.Server.Common;
    using Acme.Server.Common.Extend;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
	using UnityEngine;
    
    public class U8ExtendEntity
    {
        public string    PkgMode = string.Empty;
    }
    
    public class SysSvc : SvcBase<SysSvc>
	{
    	private U8ExtendEntity mU8Extend;

        // 是否显示优酷登录
		private bool mDisplay_YKLoginBtn;
		
        // 是否显示微信登录
		private bool mDisplay_WXLoginBtn;
        
        /// <summary>
        /// Default package info, used until SetPkgInfo replaces it. Its U8_EXTEND is the JSON text
        /// {"PkgMode":"PC_TEST"}, which GetU8Extend parses.
        /// </summary>
        private U8PkgInfo mPkgInfo = new U8PkgInfo()
        {
        	AppId = 3,
        	
        	ChannelId = 1103,
        	
        	PackageName = "com.example.cardmagic.pc",
        	
        	VersionCode = 12311,
        	
        	VersionName = "1.0.10.23",
        	
        	U8Url = "http://u8.example:9193",
        	
            U8_EXTEND = string.Format("{{ \"PkgMode\":\"{0}\"}}", "PC_TEST")
        }; 
        
        private string mMgtUrl = string.Empty;
		
		private bool mIsMusicOn = true;
		
		private bool mIsSFXOn = true;
        
		public SysSvc()
			: base()
		{}
		
		/// <summary>
		/// Restores the saved audio switches, so AppEnv's audio manager must already exist when
		/// this runs.
		/// </summary>
		public override void Init()
		{
			base.Init();
			
			Init_MusicAudio();
		}

        /// <summary>
        /// Filled by Json.NET from the CheckVersion response body. The MgtUrl setter trims the
        /// value as it is assigned, so the URL stored by ReqCheckVersion is already trimmed.
        /// </summary>
        public class VerionCheckResult
		{
			private string mErrMsg = string.Empty;
			
			private string mNewVersion = string.Empty;
			
			private string mDownloadUrl = string.Empty;
			
			private string mVersionDesc = string.Empty;
			
			private string mAppEnvVars = string.Empty;
			
			private string mMgtUrl = string.Empty;
			
		    public VerionCheckResult()
		    {}
		
		    public int ErrCode  { get; set; }
			
			public string ErrMsg
			{
				get{return this.mErrMsg;}
				set{this.mErrMsg = value;}
			}
			
			public bool NeedUpdate { get; set;}
			
			public int NewVersionCode { get; set;}
			
			public string NewVersion
			{
				get{return this.mNewVersion;}
				set{this.mNewVersion = value;}
			}
			
			public string DownloadUrl
			{
				get{return this.mDownloadUrl;}
				set{this.mDownloadUrl = value;}
			}
			
			public string VersionDesc
			{
				get{return this.mVersionDesc;}
				set{this.mVersionDesc = value;}
			}
			
			public string AppEnvVars
			{
				get{return this.mAppEnvVars;}
				set{this.mAppEnvVars = value;}
			}
			
			public string MgtUrl
			{
				get{return this.mMgtUrl;}
				set{this.mMgtUrl = value.TrimStr();}
			}
        }
        
		public event Action<VerionCheckResult> CheckVersionFinishedEvent;
        
		public IEnumerator ReqCheckVersion(int appId, int verCode, string version, int channelId)
		{
            var pkgInfo = Singleton<SysSvc>.Instance.PkgInfo;

            var url = string.Format("{0}/VerMgr/CheckVersion", pkgInfo.U8Url);

			var para = new Dictionary<string, string>()
			{
			    {"appId", appId.ToString()},
				{"verCode", verCode.ToString()},
				{"version", version},
				{"channelId", channelId.ToString()}
			};
				
			var strPara = Singleton<HttpUti>.Instance.JoinParaDict(para);

			url = url + '?' + strPara;
			
			var www = new WWW(url);
			yield return www;
			
			// If the body fails to parse, rst stays null and the exception is swallowed. The
			// finally block still raises CheckVersionFinishedEvent, so subscribers must handle a
			// null result.
			VerionCheckResult rst = null;
			try
			{
				rst = JsonConvert.DeserializeObject<VerionCheckResult>(www.text);
				
				if(rst != null)
				{
					mMgtUrl = rst.MgtUrl;
					
					// The channel decides where the flags come from. Channel 0 turns on the YK
					// button and channel 3301 turns on the WX button. Any other channel reads both
					// flags from the AppEnvVars JSON, with false as the given default. The first
					// two branches only set one flag to true and never clear the other one. When
					// AppEnvVars is empty, both flags keep their earlier values.
					if(channelId == 0)
					{
                        Display_YKLoginBtn = true;
					}
					else if(channelId == 3301)
					{
						Display_WXLoginBtn = true;
					}
					else if(!string.IsNullOrEmpty(rst.AppEnvVars))
					{
					    var json = JsonConvert.DeserializeObject<JObject>(rst.AppEnvVars);
                        
						Display_YKLoginBtn = json.GetValue("Display_YKLoginBtn" , false);
						
						Display_WXLoginBtn = json.GetValue("Display_WXLoginBtn" , false);
					}
                    
				}
			}
			catch(Exception)
			{
				
			}
			finally
			{
				if(CheckVersionFinishedEvent != null)
					CheckVersionFinishedEvent(rst);
			}
		}

        /// <summary>
        /// Parses U8_EXTEND once and caches the result. If the string is empty or PkgInfo is null,
        /// this returns null and tries again on the next call. A later SetPkgInfo does not clear
        /// the cache, so once parsed, the old value stays.
        /// </summary>
        public U8ExtendEntity GetU8Extend()
        {
            if (mU8Extend == null)
            {
                if (PkgInfo != null)
                {
                    var extendStr = PkgInfo.U8_EXTEND;
                    if (!string.IsNullOrEmpty(extendStr))
                        mU8Extend = JsonConvert.DeserializeObject<U8ExtendEntity>(extendStr);
                }
            }

            return mU8Extend;
        }

        #region property

        public string MgtUrl
        {
            get { return mMgtUrl; }
        }
        
        /// <summary>
        /// Same value as MgtUrl. It stays empty until a version check succeeds, so update URLs
        /// built before that have no host.
        /// </summary>
        public string Upd_Host
        {
            get { return mMgtUrl; }
            
        }

        /// <summary>
        /// For example, with host H, channel 1103 and file a.zip, the result is
        /// H/UpdPkg/GetFile?appId=en&amp;channelId=1103&amp;filename=a.zip.
        /// </summary>
        public string GetUpdUrl(string fileName)
        {
            return string.Format("{0}/UpdPkg/GetFile?appId=en&channelId={1}&filename={2}", Upd_Host, PkgInfo.ChannelId, fileName);
        }
        
		public U8PkgInfo PkgInfo
		{
            get { return mPkgInfo; }
		}

        /// <summary>
        /// Replaces the package info and then notifies OnGetPkgInfoFinished, so handlers already
        /// see the new PkgInfo.
        /// </summary>
        public void SetPkgInfo(U8PkgInfo pkgInfo)
        {
            mPkgInfo = pkgInfo;

            if (OnGetPkgInfoFinished != null)
                OnGetPkgInfoFinished();
        }

        public event System.Action OnGetPkgInfoFinished;
		
	    /// <summary>
	    /// The setter saves the choice as 1 or 0 and flushes PlayerPrefs right away, then mutes
	    /// music when the value is false.
	    /// </summary>
	    public bool IsMusicOn
	    {
	    	get{return mIsMusicOn;}
	    	
	    	set
	    	{
	    		mIsMusicOn = value;
	    		PlayerPrefs.SetInt("SysSvc.IsMusicOn", mIsMusicOn ? 1 : 0);
				PlayerPrefs.Save();
				
                AppEnv.Instance.AudioMgr.MuteMusic(!mIsMusicOn);
	    	}
	    }
		
		public bool IsSFXOn
	    {
	    	get{return mIsSFXOn;}
	    	
	    	set
	    	{
	    		mIsSFXOn = value;
	    		PlayerPrefs.SetInt("SysSvc.IsSFXOn", mIsSFXOn ? 1 : 0);
				PlayerPrefs.Save();
				
                AppEnv.Instance.AudioMgr.MuteSFX(!mIsSFXOn);
	    	}
	    }
        
		public bool Display_YKLoginBtn
		{
			get { return mDisplay_YKLoginBtn; }
			set { mDisplay_YKLoginBtn = value; }
		}

		public bool Display_WXLoginBtn
		{
			get { return mDisplay_WXLoginBtn; }
			set { mDisplay_WXLoginBtn = value; }
		}

        /// <summary>
        /// A missing key reads as 1, so audio is on by default. Any stored value other than 0
        /// counts as on.
        /// </summary>
        private void Init_MusicAudio()
        {
            mIsMusicOn = PlayerPrefs.GetInt("SysSvc.IsMusicOn", 1) == 0 ? false : true;
            AppEnv.Instance.AudioMgr.MuteMusic(!mIsMusicOn);

            mIsSFXOn = PlayerPrefs.GetInt("SysSvc.IsSFXOn", 1) == 0 ? false : true;
            AppEnv.Instance.AudioMgr.MuteSFX(!mIsSFXOn);
        }


		#endregion
	}
}
