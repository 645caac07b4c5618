/*
 * Base for misc config rows, each of which reports id 0.
 */
using Newtonsoft.Json.Linq;


namespace Acme.Configs.CardMagic
{
	public class MiscInfoBase : InfoBase
	{
		public string MiscName { get; set; }

		public override int GetId ()
		{
			return 0;
		}
	}
}
