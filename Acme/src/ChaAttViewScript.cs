/*
 * Shows one cabala entry as an icon looked up through ResourcesSvc by its Info.Icon. RefreshUI is
 * private, so a changed entry needs another SetData call to update the icon.
 */
using UnityEngine;
using TalreRia;
using Acme.Server.CardMagic.Fight.GameLogic;
using UnityEngine.UI;
using Acme.Svc;
using Acme.Server.Common;

public class ChaAttViewScript : CtlCompBaseScript
{
	#region - fields -
	[SerializeField]
	Image mImg_AttIcon;

	ChaCabalaBase mChaCaba;
	#endregion

	#region - privates -
	/// <summary>
	/// 设置数据
	/// </summary>
	/// <param name="caba">Caba.</param>
	public void SetData(ChaCabalaBase caba)
	{
		mChaCaba = caba;
		RefreshUI ();
	}

	/// <summary>
	/// 刷新界面
	/// </summary>
	private void RefreshUI()
	{
		mImg_AttIcon.sprite = Singleton<ResourcesSvc>.Instance.GetImg_CabalaIcon (mChaCaba.Info.Icon);
	}
	#endregion
}
