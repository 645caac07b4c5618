/*
 * A quest condition read from JSON. It keeps its name and the whole raw row as Para, so
 * condition-specific fields are read later from Para; serializing is not supported.
 */
using System;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
	public class QuestCondiDescription : IJsonValueSerializable
	{
		public QuestCondiDescription()
		{
			
		}
        public QuestCondiDescription(JObject rawData): this()
		{
			Deserialize (rawData);
		}

		public string CondiName {
			get;
			set;
		}

		public JObject Para {
			get;
			set;
		}

		public void Deserialize(JObject rawData)
		{
			CondiName = rawData.GetValue<string> ("CondiName");
			Para = rawData;
		}

		public JObject Serialize()
		{
			throw new NotSupportedException ();
		}
	}
}
