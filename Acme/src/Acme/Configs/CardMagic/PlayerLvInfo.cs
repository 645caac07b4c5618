/*
 * One player level row: its experience range, friend and case slot limits, drop id and
 * function-open ids. Deserialize reads them from JSON and they are exposed read-only. The level
 * doubles as the row id.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;


namespace Acme.Configs.CardMagic
{
	public class PlayerLvInfo : InfoBase
	{
		int mLevel;
		int mMinExp;
		int mMaxExp;
		int mMaxFriendCnt;
		/// <summary>
		/// These defaults of 5 and 3 hold only until Deserialize overwrites them.
		/// </summary>
		int mMaxCaseCardSlotCnt = 5;
		int mMaxCaseRuneSlotCnt = 3;
		protected int mDropId;
		protected List<int> mFuncOpenIdList = new List<int>();

		public PlayerLvInfo()
		{
		}

		public PlayerLvInfo(JObject rawData)
		{
			Deserialize (rawData);
		}

		public int Level {
			get {
				return mLevel;
			}
		}

		public int MinExp
		{
			get {
				return mMinExp;
			}
		}

		public int MaxExp
		{
			get {
				return mMaxExp;
			}
		}

		public int MaxFriendCnt
		{
			get {
				return mMaxFriendCnt;
			}
		}

		public int MaxCaseCardSlotCnt
		{
			get {
				return mMaxCaseCardSlotCnt;
			}
		}

		public int MaxCaseRuneSlotCnt
		{
			get {
				return mMaxCaseRuneSlotCnt;
			}
		}

		public int DropId
		{
			get {
				return mDropId;
			}
		}

		public List<int> FuncOpenIdList
		{
			get { return mFuncOpenIdList; }
		}

		public override int GetId ()
		{
			return this.Level;
		}

		public override void Deserialize(JObject rawData)
		{
			// Every key read here must be present in the row.
			mLevel = rawData ["Level"].Value<int> ();
			mMinExp	= rawData ["MinExp"].Value<int> ();
			mMaxExp = rawData ["MaxExp"].Value<int> ();
			mMaxFriendCnt = rawData ["MaxFriendCnt"].Value<int> ();
			mMaxCaseCardSlotCnt = rawData ["MaxCaseCardSlotCnt"].Value<int> ();
			mMaxCaseRuneSlotCnt = rawData ["MaxCaseRuneSlotCnt"].Value<int> ();
			mDropId = rawData ["DropId"].Value<int> ();
			// Each array element is a JToken, so it is converted to int through the static
			// Extensions.Value call. The ids are appended to the existing list.
			var funcOpenIdAry = rawData ["FuncOpenIdList"].Value<JArray> ();
			foreach (var funcOpenId in funcOpenIdAry) {
				mFuncOpenIdList.Add (Newtonsoft.Json.Linq.Extensions.Value<int> (funcOpenId));
			}
		}
	}
}
