/*
 * Checks text against the MaskWordCfg words, or masks every occurrence of one with a single
 * asterisk, whatever the word's length.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;


namespace Acme.Configs.CardMagic.Mgr
{
	public class MaskWordCfgCollection : CfgCollectionBase<MaskWordCfgCollection, MaskWordInfo>
	{
		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "MaskWordCfg");
		}

		public bool IsValide(string text)
		{
			foreach (var item in mDataMap) {
				if (text.Contains (item.Value.Word)) {
					return false;
				}
			}
			return true;
		}

		public string ReplaceMaskWords(string text)
		{
			foreach (var item in mDataMap) {
				// Replaces repeatedly until the word no longer appears; for example, the word abc
				// turns xabcyabc into x*y*.
				while (text.IndexOf(item.Value.Word) >= 0)
				{
					text = text.Replace (item.Value.Word, "*");
				}
			}
			return text;
		}
	}
}
