/*
 * Shows the local player's header bar in a fight: head image, nickname, a live count and the fee
 * value with a bar. Head and nickname come from PlayerSvc's Player, not from fight data, while
 * counts and fee are read from FightSvc's SelfSummoner. Start caches the summoner, hooks its
 * character-death event and fills the bar once. OnDestroy unhooks the handler through that cached
 * summoner. Update refreshes only the fee display, every third frame.
 */
using UnityEngine;
using TalreRia;
using Acme.Blocks;
using Acme.Svc;
using Acme.Server.Common;
using UnityEngine.UI;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.CardMagic.Fight.Blocks;

public class BattleBarSelfViewScript : CtlCompBaseScript
{
    #region - fields
    [SerializeField]
    Image mImg_Head;
    [SerializeField]
    Text mLbl_NickName;
    [SerializeField]
    Text mLbl_LiveCnt;
    [SerializeField]
    Text mLbl_CurFeeVal;
    [SerializeField]
    Image mImg_FeeProgress;

    SummonerEntity mSelfSummoner;

	int tmpUpdTimes = -1;
	float mPreFeeVal = 0f;
    #endregion

    #region - TalreRia.CosmosEntity -
    protected override void Start ()
    {
        base.Start();

        mSelfSummoner = Singleton<FightSvc>.Instance.Game.SelfSummoner;
		mSelfSummoner.ChaDieEvent += OnSelfSummoner_ChaDie;

        RefreshUI();
    }

	protected override void OnDestroy ()
	{
		mSelfSummoner.ChaDieEvent -= OnSelfSummoner_ChaDie;

		base.OnDestroy ();
	}

    protected override void Update ()
    {
        base.Update ();

		// Starting at -1, the first frame refreshes immediately; after that the counter refreshes
		// on reaching 3 and resets, so one refresh every three frames.
		++tmpUpdTimes;
		if (tmpUpdTimes % 3 == 0) {
			tmpUpdTimes = 0;
			RefreshUI_CurFeeVal ();
		}
    }
	#endregion

	#region - privates -
	void RefreshUI()
    {
        PlayerEntity _Player = Singleton<PlayerSvc>.Instance.Player;
        mImg_Head.sprite = Singleton<ResourcesSvc>.Instance.GetImg_PlayerHead(_Player.HeadId);
        mLbl_NickName.text = _Player.NickName;

		RefreshUI_LiveCnt ();
        RefreshUI_CurFeeVal();
    }

	void RefreshUI_LiveCnt()
	{
		SummonerEntity _Self = Singleton<FightSvc>.Instance.Game.SelfSummoner;
		// The summoner is re-read from the Game here rather than taken from mSelfSummoner. The
		// count is cards plus GetChaList(true) characters, so 4 and 1 show "5".
		mLbl_LiveCnt.text = (_Self.CurCardList.Count + _Self.GetChaList (true).Count).ToString ();
	}

	void RefreshUI_CurFeeVal()
    {
        // 这里尽量不要每帧刷新
        if (Singleton<FightSvc>.Instance.Game != null)
        {
            SummonerEntity _Self = Singleton<FightSvc>.Instance.Game.SelfSummoner;
            float _FeeVal = _Self.FeeVal;

            mLbl_CurFeeVal.text = System.Math.Floor(_FeeVal).ToString();

            // The width is 50 units per fee point, using the absolute value, so a fee of 3 gives
            // 150.
            float _x = 50f * System.Math.Abs(_FeeVal);
            Vector2 _FeeProgressSize = mImg_FeeProgress.rectTransform.sizeDelta;
            _FeeProgressSize.x = _x;
            mImg_FeeProgress.rectTransform.sizeDelta = _FeeProgressSize;

            // Only a sign change between refreshes recolours the bar: green when the fee is now
            // positive, red when negative. Zero on either side keeps the current colour.
            if (mPreFeeVal * _FeeVal < 0)
            {
                mImg_FeeProgress.color = _FeeVal > 0 ? Color.green : Color.red;
            }

            mPreFeeVal = _FeeVal;
        }
    }

    void OnSelfSummoner_ChaDie(ChaEntity cha)
    {
        RefreshUI_LiveCnt();
    }
    #endregion

    #region - -  BtnClickedEvent  - - 
    public void OnChatBtnClicked()
    {

    }
    #endregion
}
