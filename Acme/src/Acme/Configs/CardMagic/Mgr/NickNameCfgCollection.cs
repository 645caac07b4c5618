/*
 * Reads NickNameCfg rows directly rather than through the base table, gathering the non-empty
 * first, middle and last name parts into three separate lists. RdNickName picks one entry from
 * each list independently and joins them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;


namespace Acme.Configs.CardMagic.Mgr
{
	public class NickNameCfgCollection : CfgCollectionBase<NickNameCfgCollection, NickNameInfo>
	{
		/// <summary>
		/// These are initial capacities only; the lists grow past them.
		/// </summary>
		private List<string> mFirstNameList = new List<string>(100);
		private List<string> mMiddleNameList = new List<string>(100);
		private List<string> mLastNameList = new List<string>(500);



		public override void LoadCollection(CfgRepo repo)
		{
			mRepo = repo;
			JArray nicknameList = ReadCfg ("NickNameCfg");
			string firstName;
			string middleName;
			string lastName;
			foreach (JObject data in nicknameList) {
				firstName = data["FirstName"].Value<string>();
				middleName = data["MiddleName"].Value<string>();
				lastName = data["LastName"].Value<string>();
				if (!string.IsNullOrEmpty (firstName)) {
					mFirstNameList.Add(firstName);
				}
				if (!string.IsNullOrEmpty (middleName)) {
					mMiddleNameList.Add(middleName);
				}
				if (!string.IsNullOrEmpty (lastName)) {
					mLastNameList.Add(lastName);
				}
			}
		}
		public string RdNickName()
		{
			// Each list needs at least one entry. Every 空 character is removed from the chosen
			// middle part, so a row made only of it adds nothing between the first and last parts.
			return string.Format ("{0}{1}{2}",
				mFirstNameList [RandomInstance.Rd.Next (0, mFirstNameList.Count)],
				mMiddleNameList [RandomInstance.Rd.Next (0, mMiddleNameList.Count)].Replace ("空", string.Empty),
				mLastNameList [RandomInstance.Rd.Next (0, mLastNameList.Count)]);
		}
	}
}
