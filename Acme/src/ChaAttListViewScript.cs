/*
 * Lists icons for a character's main-area cabala entries inside a container. SetData stores the
 * character and rebuilds the list. RefreshUI can be called again at any time, because it first
 * destroys all children of the container so icons are not duplicated.
 */
using UnityEngine;
using TalreRia;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.Common;
using Acme.Svc;

using System.Linq;
using Acme.Configs.CardMagic;
using UnityEngine.UI;

public class ChaAttListViewScript : CtlCompBaseScript
{
	#region - fields -
	[SerializeField]
	Image mImg_Bg;
	[SerializeField]
	RectTransform mContainer;

	ChaEntity mCha;
	#endregion

	#region - privates -
	/// <summary>
	/// 设置数据
	/// </summary>
	/// <param name="cha">Cha.</param>
	public void SetData(ChaEntity cha)
	{
		mCha = cha;
		RefreshUI ();
	}

	/// <summary>
	/// 刷新界面
	/// </summary>
	public void RefreshUI()
	{
		Singleton<HelpSvc>.Instance.DestroyChildren (mContainer);

		// Only entries whose Info.DispType is MainArea are shown; the Where query runs again on
		// each enumeration below.
		var _CabaList = mCha.ChaCabalaList.Where (x => x.Info.DispType == ECabalaDispType.MainArea);
		// The background is shown only when at least one main-area entry exists, so an empty list
		// hides it.
		mImg_Bg.enabled = _CabaList.Count () > 0;

		foreach (ChaCabalaBase _Caba in _CabaList)
		{
			ChaAttViewScript _AttView = AppEnv.Instance.CreateRefComp<ChaAttViewScript>();
			_AttView.SetData (_Caba);
			// SetParent with false keeps the icon's local layout inside the container.
			_AttView.RectTrans.SetParent (mContainer, false);
		}
	}
	#endregion
}
