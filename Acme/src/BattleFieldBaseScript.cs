/*
 * Base for one side's battle field: a set of character slots keyed by EChaPos, each holding at
 * most one character view. Awake creates the slots through the overridable InitSlot and
 * CreateSlot, then places the born characters of SelfSummoner's opponent; characters born later
 * arrive through BornCha. Lookups scan the slot dictionary for occupied slots and filter their
 * character views. Clicking an occupied slot opens the card detail page. Half a second after Start
 * the GridLayoutGroup is disabled, so the layout stops repositioning the slots from then on.
 */
using UnityEngine;
using TalreRia;
using Acme.Server.CardMagic.Fight.Blocks;
using System.Collections.Generic;
using System;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Svc;
using Acme.Server.Common;
using UnityEngine.UI;

public class BattleFieldBaseScript : CtlCompBaseScript
{
    #region - fields
    [SerializeField]
    protected RectTransform mSlotContainer;
    #endregion

    // 槽位们
    protected Dictionary<EChaPos, ChaSlotViewScript> mSlotDict = new Dictionary<EChaPos, ChaSlotViewScript>();

    #region - Unity API -
    protected override void Awake ()
    {
        base.Awake ();

        // Slots must exist before InitChaViews runs, because BornCha looks up each character's
        // slot by position.
        InitSlot();

        Game _G = Singleton<FightSvc>.Instance.Game;
        // The base class picks the opponent of SelfSummoner; the self-side subclass replaces Awake
        // to use its own summoner instead.
        SummonerEntity _OppSummoner = _G.GetOppSummoner(_G.SelfSummoner);
        
        List<ChaEntity> _List = _OppSummoner.GetChaList(true);
        InitChaViews(_List);
    }

    protected override void Start ()
    {
        base.Start ();

        // 禁用GridLayoutGroup
        Invoke ("DisabledGridLayout", 0.5f);
    }

    void DisabledGridLayout()
    {
        GridLayoutGroup _GridLayout = GetComponent<GridLayoutGroup> ();
        if (null != _GridLayout) {
            _GridLayout.enabled = false;
        }
    }

    #endregion

    #region - privates -
    protected void InitChaViews(List<ChaEntity> chaList)
    {
        foreach (ChaEntity _Cha in chaList)
        {
            // Characters that are not yet born get no view here and are added later through
            // BornCha.
            if (_Cha.IsBorn)
            {
                BornCha(_Cha);
            }
        }
    }

    public void BornCha(ChaEntity cha)
    {
        ChaViewScript _ChaView = CreateChaView(cha);
        // GetSlot gives null for a position with no created slot, so each born character's ChaPos
        // must match a slot made by InitSlot.
        ChaSlotViewScript _Slot = GetSlot((EChaPos) cha.ChaPos);
        _Slot.SetElemView(_ChaView);

        _ChaView.TriggerAnim_Disp();
    }

    public ChaViewScript GetChaView(ChaEntity cha)
    {
        // A view matches when it holds this exact entity. The first match in the dictionary's
        // enumeration is returned, or null if none matches.
        return GetChaView(
            x=>x.GetElem<ChaEntity>() == cha
        );
    }

    public ChaSlotViewScript GetSlot(EChaPos pos)
    {
        if (mSlotDict.ContainsKey(pos))
        {
            return mSlotDict[pos];
        }
        return null;
    }

    /// <summary>
    /// 获得符合过滤条件的ChaView列表
    /// </summary>
    /// <param name="filter"></param>
    /// <returns></returns>
    public List<ChaViewScript> GetChaViewList(Func<ChaViewScript, bool> filter = null)
    {
        List<ChaViewScript> _List = new List<ChaViewScript>();
        foreach (ChaSlotViewScript _Slot in mSlotDict.Values)
        {
            ChaViewScript _ChaView = _Slot.GetElemView<ChaViewScript>();
            if (_ChaView == null)
                continue;
            // A null filter returns the view of every occupied slot.
            if (filter == null || filter(_ChaView))
            {
                _List.Add(_ChaView);
            }
        }
        return _List;
    }

    public ChaViewScript GetChaView(Func<ChaViewScript, bool> filter)
    {
        // Unlike GetChaViewList, a null filter here returns null rather than the first view.
        if (filter == null)
            return null;
        ChaViewScript _Result = null;
        foreach (ChaSlotViewScript _Slot in mSlotDict.Values)
        {
            ChaViewScript _ChaView = _Slot.GetElemView<ChaViewScript>();
            if (_ChaView != null)
            {
                // 找到了
                if (filter(_ChaView))
                {
                    _Result = _ChaView;
                    break;
                }
            }
        }
        return _Result;
    }

	/// <summary>
	/// 初始化槽
	/// </summary>
	protected virtual void InitSlot()
    {
        CreateSlot(EChaPos.B_L);
        CreateSlot(EChaPos.B_C);
        CreateSlot(EChaPos.B_R);

        CreateSlot(EChaPos.F_L);
        CreateSlot(EChaPos.F_C);
        CreateSlot(EChaPos.F_R);
    }

	/// <summary>
	/// 创建槽对象
	/// </summary>
	/// <param name="pos">Position.</param>
	protected virtual ChaSlotViewScript CreateSlot(EChaPos pos)
    {
        // Each slot gets its position as an int, no element and OnChaSlotClicked as its click
        // callback. SetParent with false keeps the slot's local layout values instead of its world
        // position.
        ChaSlotViewScript _Slot = AppEnv.Instance.CreateRefComp<ChaSlotViewScript>();
        _Slot.SetData((int)pos, null, OnChaSlotClicked);
        _Slot.RectTrans.SetParent(mSlotContainer, false);
        // 加入slot列表
        mSlotDict.Add(pos, _Slot);

        // The reversed attribute node is on by default; the self-side CreateSlot turns it off
        // afterward.
        _Slot.SetRevAttNode (true);
        return _Slot;
    }

	/// <summary>
	/// 槽位被点击事件
	/// </summary>
	/// <param name="slot">Slot.</param>
	protected virtual void OnChaSlotClicked(ChaSlotViewScript slot)
    {
        ChaViewScript _ChaView = slot.GetElemView<ChaViewScript>();
        // Empty slots ignore the click. An occupied slot opens the detail page at depth D2 for the
        // character's monster card, with function buttons hidden.
        if (null != _ChaView) {

            ChaEntity _Cha = _ChaView.GetElem<ChaEntity>();

			PageMgr.Instance.ShowPageWithDeepth<CardDetailPageScript> (EUIDeepth.D2, new CardDetailPageScript.Para () {
				CardItem = _Cha.MonsterCard.CardItem,
				IsShowFuncBtns = false
			});
        }
    }

    /// <summary>
    /// 创建出战对象
    /// </summary>
    /// <param name="cha"></param>
    /// <returns></returns>
    protected ChaViewScript CreateChaView(ChaEntity cha)
    {
        // Each call makes a new view from AppEnv and binds it to the entity through SetData.
        ChaViewScript _ChaView = AppEnv.Instance.CreateRefComp<ChaViewScript>();
        _ChaView.SetData(cha);
        return _ChaView;
    }
    #endregion

}
