/*
 * Displays one rune. SetData wraps the rune's info and level in a RuneItemEntity, shows it through
 * a RuneViewScript at 82 by 82 inside mItemViewContainer with that view's own cooldown hidden, and
 * passes the rune to the KRuneCDViewScript, which shows the cooldown instead.
 */
using UnityEngine;
using UnityEngine.UI;
using TalreRia;
using Acme;
using Acme.Protoes;
using Acme.Configs.CardMagic;
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;

public class KRuneViewScript : ElemBaseViewScript
{
	[SerializeField]
	protected RectTransform mItemViewContainer;
	[SerializeField]
	protected KRuneCDViewScript mCDView;

	private SummonerEntity mSummoner;
	private RuneViewScript mRuneView;

	public KRuneViewScript() { }

	public void SetData(SummonerEntity summoner, KRuneEntity rune)
	{
		base.SetData(rune);
		mSummoner = summoner;

		mRuneView = AppEnv.Instance.CreateRefComp<RuneViewScript>();
		RuneItemEntity item = new RuneItemEntity(rune.Info);
		item.Level = rune.LvInfo.Level;
		mRuneView.SetData(item);
		mRuneView.IsShowCD = false;
		mRuneView.RectTrans.sizeDelta = new Vector2(82,82);
		mRuneView.RectTrans.SetParent(mItemViewContainer, false);

		mCDView.SetData(rune);

		RefreshUI();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
	}

	#region IUpdatableView

	public override void RefreshUI()
	{
	}

	#endregion

	public void SetCDTextVisible(bool isVisi)
	{
		// Shows or hides the seconds text of the cooldown view.
		mCDView.SetCDTextVisible(isVisi);
	}
}
