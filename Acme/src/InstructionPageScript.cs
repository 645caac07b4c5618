/*
 * Shows a simple instruction popup: on entry it copies the icon sprite and description text from
 * the Para argument into its Image and Text fields.
 */
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;

public class InstructionPageScript : PageBaseScript
{
	public class Para
	{
		public Sprite Sp_Icon;
		public string Desc = string.Empty;
	}

	[SerializeField] private Image mImg_Icon;
	[SerializeField] private Text mLbl_Desc;

	public override void EnterPage(Transform parent, object arg)
	{
		base.EnterPage(parent, arg);
		// The argument is expected to be a Para; any other type casts to null here.
		var para = arg as Para;

		mImg_Icon.sprite = para.Sp_Icon;
		mLbl_Desc.text = para.Desc;
	}
}
