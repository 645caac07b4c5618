/*
 * The local player's battle field, where the player picks two slots to move a character or
 * sacrifice it. Awake builds the six slots front row first and places SelfSummoner's born
 * characters, replacing the base Awake, which is not called. SelectSlot is a two-step pick: mSlotA
 * holds an occupied source slot and mSlotB the destination, whose choice sends a request to
 * FightSvc. The service's transfer and sacrifice replies and the summoner's transfer event all
 * clear the selection and icons. Start subscribes those three handlers and OnDestroy removes them.
 */
using UnityEngine;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Svc;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Protoes;
using Acme.Server.CardMagic.GameErr;

public class BattleField4SelfViewScript : BattleFieldBaseScript
{
	protected ChaSlotViewScript mSlotA;
	protected ChaSlotViewScript mSlotB;

	protected override void Awake ()
	{
		InitSlot();

		Game _G = Singleton<FightSvc>.Instance.Game;
		InitChaViews (_G.SelfSummoner.GetChaList (true));
	}

	protected override void Start ()
	{
		Singleton<FightSvc>.Instance.ChaTransferPosEvent += OnFightSvc_ChaTransferPos;
		Singleton<FightSvc>.Instance.SacrificeChaEvent += OnFightSvc_SacrificeCha;
		Singleton<FightSvc>.Instance.Game.SelfSummoner.ChaTransferEvent += OnSelfSummoner_ChaTransfer;

		base.Start ();
	}

	protected override void OnDestroy ()
	{
		Singleton<FightSvc>.Instance.ChaTransferPosEvent -= OnFightSvc_ChaTransferPos;
		Singleton<FightSvc>.Instance.SacrificeChaEvent -= OnFightSvc_SacrificeCha;
		Singleton<FightSvc>.Instance.Game.SelfSummoner.ChaTransferEvent-= OnSelfSummoner_ChaTransfer;

		base.OnDestroy ();
	}

	protected override void InitSlot()
	{
		CreateSlot(EChaPos.F_L);
		CreateSlot(EChaPos.F_C);
		CreateSlot(EChaPos.F_R);

		CreateSlot(EChaPos.B_L);
		CreateSlot(EChaPos.B_C);
        CreateSlot(EChaPos.B_R);
	}

	protected override ChaSlotViewScript CreateSlot (EChaPos pos)
	{
		ChaSlotViewScript _Slot = base.CreateSlot (pos);
		// Own-side slots turn off the reversed attribute node that the base CreateSlot switched
		// on.
		_Slot.SetRevAttNode (false);

		// Every slot but back-centre may start a drag; back-centre is the destination that turns a
		// pick into a sacrifice.
		_Slot.IsCanBeginDrag = pos != EChaPos.B_C;
		return _Slot;
	}

	/// <summary>
	/// 选择槽位
	/// </summary>
	/// <param name="slot">Slot.</param>
	void SelectSlot(ChaSlotViewScript slot)
	{
		// If the source slot lost its character since it was picked, the selection is reset before
		// this click is handled.
		if (mSlotA != null && null == mSlotA.GetElemView<ChaViewScript> ()) {
			mSlotA.SetChangePosIconVisible (false, Color.white);
			mSlotA = null;
			mSlotB = null;
		}

		// A first pick sticks only on a slot holding a character; picking an empty slot leaves
		// nothing selected.
		if (mSlotA == null) {
			mSlotB = null;
			if (null != slot.GetElemView<ChaViewScript> ()) {
				mSlotA = slot;
				mSlotA.SetChangePosIconVisible (true, Singleton<ResourcesSvc>.Instance.HexToColor("77FF72FF"));
			}
		} else if(mSlotA == slot)
		{
			mSlotA.SetChangePosIconVisible (false, Color.white);
			mSlotA = null;
		}
		else if (mSlotB == null) {
			// Both move and sacrifice require at least ChaTransferPosOp.CONSUME_FEE. When short,
			// an error event is raised and mSlotB stays null, so a later pick can try again.
			if (Singleton<FightSvc>.Instance.Game.SelfSummoner.FeeVal < ChaTransferPosOp.CONSUME_FEE) {
				Singleton<SysEventSvc>.Instance.RaiseErrEvent (GameErrCode.Fight_FeeIsNotEnough);
				return;
			}

			mSlotB = slot;
			mSlotB.SetChangePosIconVisible (true, Singleton<ResourcesSvc>.Instance.HexToColor("DA2FFFFF"));

			// Slot Pos holds the int that CreateSlot cast from EChaPos, so casting back gives the
			// destination position.
			EChaPos _DstPos = (EChaPos)mSlotB.Pos;
			ChaViewScript _ChaView = mSlotA.GetElemView<ChaViewScript> ();
			ChaEntity _Cha = _ChaView.GetElem<ChaEntity> ();
			
            // 出战对象互相交换
            if (_DstPos == EChaPos.B_C)
            {
                Singleton<FightSvc>.Instance.ReqSacrificeCha(_Cha.Id);  // 发送祭祀命令
	        }else
            {
                Singleton<FightSvc>.Instance.ReqChaTransferPos(_Cha.Id, _DstPos); // 发送挪位命令 
            }
		}
	}

	/// <summary>
	/// Both selections are reset and two picks are replayed, so the pair passes the same checks and
	/// sends the same request as two clicks.
	/// </summary>
	public void SelectSlotAB(ChaSlotViewScript slotA, ChaSlotViewScript slotB)
	{
		mSlotA = null;
		mSlotB = null;
		SelectSlot (slotA);
		SelectSlot (slotB);
	}

	/// <summary>
	/// Both selections are cleared and the change-position icon is hidden on every slot in
	/// mSlotDict.
	/// </summary>
	protected void ClearSelectedSlot()
	{
		mSlotA = null;
		mSlotB = null;

		foreach(var _KeyValue in mSlotDict)
		{
			_KeyValue.Value.SetChangePosIconVisible (false, Color.white);
		}
	}

	void OnFightSvc_ChaTransferPos(FC_Fight_ChaTransferPos obj)
	{
		ClearSelectedSlot ();
	}

	void OnFightSvc_SacrificeCha(FC_Fight_SacrificeCha obj)
	{
		ClearSelectedSlot ();
	}

	void OnSelfSummoner_ChaTransfer()
	{
		ClearSelectedSlot ();
	}
}
