/*
 * Shows the opponent's header bar in a fight: head image, nickname, a live count and the fee value
 * with a bar whose width follows it. Start caches the opponent summoner and player data from
 * FightSvc's current Game, subscribes to the summoner's character-death event and fills the whole
 * bar once. OnDestroy removes that handler through the same cached summoner, so Start must have
 * run first. Update refreshes only the fee display, every third frame; the live count changes only
 * on a death event or a full refresh.
 */
using UnityEngine;
using TalreRia;
using Acme.Protoes;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Svc;
using Acme.Server.Common;
using UnityEngine.UI;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Server.CardMagic.GameErr;


public class BattleBarOppViewScript : CtlCompBaseScript
{
    #region - fields
    [SerializeField]
    GameObject mHandCardContainer_Opp;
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

	SummonerEntity mOppSummoner;
    G_PlayerData mOppPlayer;

	int tmpUpdTimes = -1;
	float mPreFeeVal = 0f;

    #endregion

    #region - TalreRia.CosmosEntity -
    protected override void Start ()
    {
        base.Start();

        Game _G = Singleton<FightSvc>.Instance.Game;
        // The opponent's hand card container is visible only while the game's IsRec flag is true.
        mHandCardContainer_Opp.SetActive(_G.IsRec);

		SummonerEntity _Self = _G.SelfSummoner;
		mOppSummoner = _G.OppSummoner;
		G_Fight_SeaterData _OppPlrDt = mOppSummoner.SeaterData;
		mOppPlayer = _OppPlrDt.PlayerData;

		mOppSummoner.ChaDieEvent += OnOppSummoner_ChaDie;

		RefreshUI();
	}

	protected override void OnDestroy ()
	{
		mOppSummoner.ChaDieEvent -= OnOppSummoner_ChaDie;

		base.OnDestroy ();
	}

    protected override void Update ()
    {
        base.Update ();

		// tmpUpdTimes starts at -1, so the first Update makes it 0 and refreshes at once. After
		// that it counts 1, 2, 3, refreshes at 3 and resets to 0, which gives one refresh every
		// third frame.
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
        mImg_Head.sprite = Singleton<ResourcesSvc>.Instance.GetImg_PlayerHead(mOppPlayer.HeadId);
        mLbl_NickName.text = mOppPlayer.NickName;

		RefreshUI_LiveCnt ();
		RefreshUI_CurFeeVal ();
	}

	void RefreshUI_LiveCnt()
	{
		// The live count is the current card list plus the characters from GetChaList(true); for
		// example, 3 cards and 2 characters show "5".
		mLbl_LiveCnt.text = (mOppSummoner.CurCardList.Count + mOppSummoner.GetChaList (true).Count).ToString ();
	}

	void RefreshUI_CurFeeVal()
	{
		Game _G = Singleton<FightSvc>.Instance.Game;
		// When the service has no Game the refresh is skipped and mPreFeeVal keeps its last value.
		if(_G!=null){
			SummonerEntity _S = _G.OppSummoner;
			float _FeeVal = _S.FeeVal;
            
		    // Floor rounds down, so 2.7 shows "2" and -0.5 shows "-1".
		    mLbl_CurFeeVal.text = System.Math.Floor(_FeeVal).ToString ();

			// The bar is 50 units wide per fee point with the sign dropped: a fee of 2.5 gives 125
			// and -1 gives 50.
			float _x = 50f * System.Math.Abs(_FeeVal);
			Vector2 _FeeProgressSize = mImg_FeeProgress.rectTransform.sizeDelta;
			_FeeProgressSize.x = _x;
			mImg_FeeProgress.rectTransform.sizeDelta = _FeeProgressSize;

			// The product is negative only when the sign flipped since the last refresh, so the
			// colour changes just on a crossing: green if now positive, red if now negative. A
			// zero on either side gives 0 and leaves the colour as it was. Since mPreFeeVal starts
			// at 0, the first refresh never sets a colour.
			if(mPreFeeVal * _FeeVal < 0){
				mImg_FeeProgress.color = _FeeVal > 0 ? Color.green : Color.red;
			}

			mPreFeeVal = _FeeVal;
		}
	}

    void OnOppSummoner_ChaDie(ChaEntity cha)
    {
        RefreshUI_LiveCnt();
    }
	#endregion

}
