/*
 * Loads MiscCfg rows, each of which names its own class. That class is looked up in the CardMagic
 * namespace, instantiated, filled from the row and stored under its type name. GetMiscInfo then
 * returns the row whose class matches the requested type, or null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic.Mgr
{
	public class MiscCfgCollection : Singleton<MiscCfgCollection>, ICfgCollection
	{
		protected CfgRepo mRepo;
		private Dictionary<string, MiscInfoBase> mMiscMap = new Dictionary<string, MiscInfoBase>();

		public Dictionary<string, MiscInfoBase> MiscMap {
			get {
				return mMiscMap;
			}
		}

		public void LoadCollection(CfgRepo repo)
		{
			LoadCollection (repo, "MiscCfg");
		}

		public virtual void LoadCollection(CfgRepo repo, string fileName)
		{
			mRepo = repo;
			JArray dataList = mRepo.ReadCfgFile (fileName);
			foreach (JObject data in dataList) {
				string className = data ["ClassName"].Value<string> ();
				// Type.GetType with no assembly name searches only the calling assembly and
				// mscorlib.
				Type realType = Type.GetType ("Acme.Configs.CardMagic." + className);
				var miscInfo = ClassHelper.Instantiat<MiscInfoBase> (realType, new Type[0], new object[0]);
				miscInfo.Deserialize (data);
				// A second row of the same class makes Dictionary.Add throw, so each class may
				// appear only once.
				MiscMap.Add (miscInfo.GetType().Name, miscInfo);
			}
		}

		public TMiscInfo GetMiscInfo<TMiscInfo>() where TMiscInfo : MiscInfoBase
		{
			string miscName = typeof(TMiscInfo).Name;
			MiscInfoBase miscInfo;
			mMiscMap.TryGetValue (miscName, out miscInfo);
			return miscInfo as TMiscInfo;
		}
	}
}
