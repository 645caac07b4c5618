/*
 * A misc row listing store refresh times as hour:minute strings, each turned into a TimeSpan tick
 * count.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
	public class StoreRefreshInfo : MiscInfoBase
	{
		protected List<long> mTickList = new List<long>();

		public List<long> TickList
		{
			get { return mTickList; }
		}

		public override void Deserialize(JObject rawData)
		{
			base.Deserialize(rawData);
			var contentAry = rawData["Content"].Value<JArray>();
			foreach (var content in contentAry) {
				var contentStr = content.Value<string>();
				var timeAry = contentStr.Split (':');
				var hours = int.Parse (timeAry [0]);
				var minus = int.Parse (timeAry [1]);
				// For example, 12:30 gives 12 + 30/60.0 = 12.5 hours, which is 450000000000 ticks;
				// the floating-point division keeps the minutes.
				var tick = TimeSpan.FromHours (hours + minus / 60.0).Ticks;
				TickList.Add (tick);
			}
		}
	}
}
