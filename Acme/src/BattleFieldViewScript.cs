/*
 * Top-level field view that joins the two side fields and the two K rune collection views. It
 * listens to FightSvc's BornChaEvent and sends each new character to the self or opponent field by
 * comparing its summoner with SelfSummoner. Single-result lookups try the self side first and then
 * the opponent. List lookups put opponent character views before self ones, but self K runes
 * before opponent ones. Seat-ID lookups return the self side when the id equals SelfSummoner's
 * seat and the opponent side for every other id.
 */
using TalreRia;
using System.Collections.Generic;
using System;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Svc;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.GameLogic;
using UnityEngine;
using UnityEngine.UI;


public class BattleFieldViewScript : CtlCompBaseScript
{
    #region - fields
    [SerializeField]
    BattleField4SelfViewScript mBattle4SelfView;
    [SerializeField]
    BattleField4OppViewScript mBattle4OppView;

	[SerializeField]
	protected KRuneCollViewScript mKRuneCollView4Self;
	[SerializeField]
	protected KRuneCollView4OppScript mKRuneCollView4Opp;
    #endregion

    #region - Unity API -
    protected override void Start ()
    {
        base.Start();

        Singleton<FightSvc>.Instance.BornChaEvent += OnFightSvc_BornCha;
    }

    protected override void OnDestroy ()
    {
        Singleton<FightSvc>.Instance.BornChaEvent -= OnFightSvc_BornCha;

        base.OnDestroy();
    }
    #endregion

    #region - events -
    void OnFightSvc_BornCha(ChaEntity cha)
    {
        Game _G = Singleton<FightSvc>.Instance.Game;
        // This is a reference comparison: any summoner other than SelfSummoner, including an
        // unexpected one, goes to the opponent field.
        if (cha.Summoner == _G.SelfSummoner)
        {
            // 自己
            mBattle4SelfView.BornCha(cha);
        }
        else
        {
            // 对方
            mBattle4OppView.BornCha(cha);
        }
    }
    #endregion

    #region - ChaViews -
    /// <summary>
    /// 获得符合过滤条件的ChaView列表
    /// </summary>
    /// <param name="filter"></param>
    /// <returns></returns>
    public List<ChaViewScript> GetChaViewList(Func<ChaViewScript, bool> filter = null)
    {
        List<ChaViewScript> _List = new List<ChaViewScript>();

        // Opponent views come first, then own views, each in its field's dictionary enumeration
        // order.
        _List.AddRange(mBattle4OppView.GetChaViewList(filter));
        _List.AddRange(mBattle4SelfView.GetChaViewList(filter));

        return _List;
    }

    public ChaViewScript GetChaView(ChaEntity cha)
    {
        // The self field is searched first; null is returned only if neither field holds a view
        // for this entity.
        ChaViewScript _ChaView = mBattle4SelfView.GetChaView(cha);
        if (null != _ChaView)
        {
            return _ChaView;
        }
        return mBattle4OppView.GetChaView(cha);
    }

    public ChaViewScript GetChaView(Func<ChaViewScript, bool> filter)
    {
        // With a null filter both side lookups return null, so the result is null.
        ChaViewScript _Result = mBattle4SelfView.GetChaView(filter);
        if (_Result == null)
        {
            _Result = mBattle4OppView.GetChaView(filter);
        }
        return _Result;
    }

    public BattleFieldBaseScript GetSummonerBattleFiled(int seatId)
    {
        // Any seat id other than self's, including one that matches no player, yields the opponent
        // field.
        if (Singleton<FightSvc>.Instance.Game.SelfSummoner.SeatId == seatId) {
            return mBattle4SelfView;
        }
        return mBattle4OppView;
    }
    #endregion

	#region - KRunes -
	/// <summary>
	/// 取得K符文视图（场上，包括自己的和对方的）
	/// </summary>
	/// <returns>The Rune view.</returns>
	/// <param name="filter">Filter.</param>
	public KRuneViewScript GetKRuneView(Func<KRuneViewScript, bool> filter)
	{
		KRuneViewScript _RsltView = null;
		// The opponent collection is searched only when the self collection has no match.
		_RsltView = mKRuneCollView4Self.GetElemView (filter);
		if (null == _RsltView) {
			_RsltView = mKRuneCollView4Opp.GetElemView (filter);
		}
		return _RsltView;
	}

	/// <summary>
	/// 取得符合条件的K符文试图列表（场上，包括自己的和对方的）
	/// </summary>
	/// <returns>The Rune view list.</returns>
	/// <param name="filter">Filter.</param>
	public List<KRuneViewScript> GetKRuneViewList(Func<KRuneViewScript, bool> filter)
	{
		List<KRuneViewScript> _RsltViewList = new List<KRuneViewScript> ();
		// Self runes come first in the list, then opponent runes.
		_RsltViewList.AddRange (mKRuneCollView4Self.GetElemViewList (filter));
		_RsltViewList.AddRange (mKRuneCollView4Opp.GetElemViewList (filter));
		return _RsltViewList;
	}
    /// <summary>
    /// 按座位ID获得K符文集合视图
    /// </summary>
    /// <param name="seatId"></param>
    /// <returns></returns>
	public KRuneCollViewBaseScript GetKRuneCollView(int seatId)
	{
        // As with fields, every seat id that is not SelfSummoner's maps to the opponent
        // collection.
        if (Singleton<FightSvc>.Instance.Game.SelfSummoner.SeatId == seatId) {
			return mKRuneCollView4Self;
		}
		return mKRuneCollView4Opp;
	}
	#endregion
}
