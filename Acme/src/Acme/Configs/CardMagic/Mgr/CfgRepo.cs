/*
 * Loads every config table once and turns config file bytes into JSON arrays. LoadRepo stores the
 * reader delegate and then calls each collection's LoadCollection in list order. Each collection
 * calls back into ReadCfgFile, which reads bytes through the delegate and either parses them as
 * JSON directly or decrypts them first. ReadCfgFile needs LoadRepo to have set the reader
 * beforehand.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;
using Acme.Server.Common.Enc;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic.Mgr
{
	public class CfgRepo : Singleton<CfgRepo>
	{
		public class CfgRepoCfg
		{
			public CfgRepoCfg()
			{
			}

			/// <summary>
			/// Maps a config file name to its raw bytes; ReadCfgFile passes the name supplied by
			/// each collection.
			/// </summary>
			public Func<string, byte[]> CfgReader
			{
				get;
				set;
			}
		}
		#region Fields
		private CfgRepoCfg mCfg;
		private bool mIsLoaded;
		#endregion

		public CfgRepo()
		{
		}

		public void LoadRepo( CfgRepoCfg cfg )
		{
			// Later calls return at once, even with a different cfg, so the first reader stays in
			// use.
			if( mIsLoaded )
				return;
			mIsLoaded = true;

			mCfg = cfg;

			var repos = new ICfgCollection[]
			{
				GlobalCfgCollection.Instance,
				LangCfgCollection.Instance,
				NickNameCfgCollection.Instance,
				MaskWordCfgCollection.Instance,
				SettingsCfgCollection.Instance,
				ItemCfgCollection.Instance,
				PlayerLvCfgCollection.Instance,
				ErrCodeCfgCollection.Instance,
				DropCfgCollection.Instance,
				CommonStoreCfgCollection.Instance,
				RobotCfgCollection_Hook.Instance,
				RobotCfgCollection_Arena.Instance,
				MiscCfgCollection.Instance,
				CabalaCfgCollection.Instance,
				CabalaLvCfgCollection.Instance,
				MonsterCardLvCfgCollection.Instance,
				ComsumeCardLvCfgCollection.Instance,
				TimeRefCfgCollection.Instance,
				DailyQuestCfgCollection.Instance,
				ActivityCfgCollection.Instance,
				ArenaLvCfgCollection.Instance,
				TowerLvCfgCollection.Instance,
				MailFmtCfgCollection.Instance,
				RuneLvCfgCollection.Instance,
				KKAwardCfgCollection.Instance,
				TipCfgCollection.Instance,
				KKStoreCfgCollection.Instance,
				CheckinCfgCollection.Instance,
				RaceCfgCollection.Instance,
				AchCfgCollection.Instance,
				TavernQuestCfgCollection.Instance,
				HookCfgCollection.Instance,

				QualityCfgCollection.Instance,
				HookCarbonCfgCollection.Instance,
				RobotCfgCollection.Instance,
				FuncOpenCfgCollection.Instance
			};

			// Tables load in array order, so a table's load can read any table listed before it.
			foreach( ICfgCollection repo in repos )
			{
				repo.LoadCollection( this );
			}
		}

		#region Public Apis
		private static string DesEncKey = "DES_KEY_PLACEHOLDER_0123456789012345678901234567";
		private static string DesEncIV = "DES_IV_PLACEHOLDER_0123456789012345678901234567890123456789";

		public JArray ReadCfgFile( string fileName )
		{
			return CvtCfgContent2JArray( mCfg.CfgReader( fileName ) );
		}
		#endregion

		#region Private

		private JArray CvtCfgContent2JArray( byte[] encContent )
		{
			// Only 8 characters of each string are used: those from offset 18 for the key and from
			// offset 36 for the IV.
			string key = DesEncKey.Substring( 18, 8 );
			string iv = DesEncIV.Substring( 36, 8 );

			string rawJsonStr = System.Text.Encoding.UTF8.GetString( encContent );

			string jsonStr = rawJsonStr;

			// Text whose first character is '[' is taken as plain JSON; anything else, including
			// text with leading whitespace, is passed to DESEnc.Decrypt.
			if( rawJsonStr.StartsWith( "[" ) == false )
			{
				DESEnc.Decrypt( rawJsonStr, key, iv, out jsonStr );
			}

			return JsonConvert.DeserializeObject<JArray>( jsonStr );
		}
		#endregion
	}
}
