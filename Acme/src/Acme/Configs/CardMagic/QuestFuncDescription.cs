/*
 * Describes a quest's function name, its needed count and an optional list of conditions, each
 * parsed into a QuestCondiDescription. It can be read from JSON but not written back.
 */
using System;
using System.Collections.Generic;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
	public class QuestFuncDescription : IJsonValueSerializable
	{
		private List<QuestCondiDescription> mCondiList = new List<QuestCondiDescription>();

		public QuestFuncDescription()
		{
			
		}

		public QuestFuncDescription(JObject rawData): this()
		{
			Deserialize (rawData);
		}

		public string FuncName {
			get;
			set;
		}

		public int NeedCnt {
			get;
			set;
		}

		public List<QuestCondiDescription> CondiList {
			get {
				return mCondiList;
			}
		}

		public void Deserialize(JObject rawData)
		{
			FuncName = rawData.GetValue<string> ("FuncName");
			NeedCnt = rawData.GetValue<int> ("NeedCnt");
			// Condis may be absent; the null default then leaves CondiList empty.
			var condis = rawData.GetValue<JArray> ("Condis", null);
			if (condis != null) {
				// Each element is cast to JObject, so a non-object entry throws
				// InvalidCastException. Entries are appended to the existing list.
				foreach(JObject condi in condis)
				{
					CondiList.Add(new QuestCondiDescription(condi));
				}

			}
		}

		public JObject Serialize()
		{
			throw new NotSupportedException ();
		}
	}
}
