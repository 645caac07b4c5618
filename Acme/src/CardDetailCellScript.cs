/*
 * Shows the details of one card at a given level. SetData looks up the level row from the monster
 * or consume card table. RefreshUI then redraws the title, a fresh card view, the quality-coloured
 * name, the stat labels and the list of cabala entries. Monster cards fill HP, speed and six
 * cabala-based stat labels, while consume cards hide the stat node. Each stat helper can append a
 * difference against a next level through GetNextLvFormatStr, and SetGray tints the Images under
 * this cell.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using Acme.Server.Common;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Svc;

public class CardDetailCellScript : TalreRia.CtlCompBaseScript {
	[SerializeField]
	private Text mLbl_Title;
	[SerializeField]
	private RectTransform mCardContainer;
	[SerializeField]
	private Text mLbl_Name;
	[SerializeField]
	private GameObject mCardInfoNode;
	[SerializeField]
	private Text mLbl_Hp;
	[SerializeField]
	private Text mLbl_Speed;
	[SerializeField]
	private Text mLbl_Att_Sword;
	[SerializeField]
	private Text mLbl_Att_Bow;
	[SerializeField]
	private Text mLbl_Att_Magic;
	[SerializeField]
	private Text mLbl_Att_Rd;
	[SerializeField]
	private Text mLbl_PhyDef;
	[SerializeField]
	private Text mLbl_MagicDef;
	[SerializeField]
	private RectTransform mScrollContent;
	[SerializeField]
	private Text mLbl_NoSki;

	private CardItemInfo mCardItemInfo;
	private CardLvBaseInfo mCardLvInfo;

	public void SetData(CardItemInfo cardInfo, int lv) {
		mCardItemInfo = cardInfo;
		// Any item type other than MonsterCard reads the consume card level table.
		if (cardInfo.ItemType == ItemType.MonsterCard) {
			mCardLvInfo = MonsterCardLvCfgCollection.Instance.GetLvInfo(cardInfo.Tid, lv);
		} else {
			mCardLvInfo = ComsumeCardLvCfgCollection.Instance.GetLvInfo(cardInfo.Tid, lv);
		}
		RefreshUI();
	}

	public void SetGray(bool isGray) {
		// GetComponentsInChildren also returns an Image on this object itself, and by default
		// skips inactive children.
		Image[] imgs = base.GetComponentsInChildren<Image>();
		foreach (Image img in imgs) {
			img.SetGray(isGray);
		}
	}

	private void RefreshUI() {
		mLbl_Title.text = string.Format("{0}(Lv.{1})", mCardItemInfo.GetNameByLangId(AppEnv.Instance.LangCode), mCardLvInfo.Level);

		// Old children are cleared first so repeated SetData calls leave a single card view.
		mCardContainer.DestroyChildren();
		CardViewScript card = HelpSvc.Instance.CreateItemView(mCardItemInfo.Tid, 0) as CardViewScript;
		card.SetLevel(mCardLvInfo.Level);
		card.SetCardFragProgressVisible(false);
		card.RectTrans.SetParent(mCardContainer, false);

		mLbl_Name.text = mCardItemInfo.GetNameByLangId(AppEnv.Instance.LangCode);
		mLbl_Name.color = ResourcesSvc.Instance.GetColorByQuality(mCardItemInfo.Quality);

		RefreshBaseInfo();
		RefreshCabalaList();
	}

	private void RefreshBaseInfo() { 
		if (mCardItemInfo.ItemType == ItemType.MonsterCard) {
			mCardInfoNode.SetActive(true);
			MonsterCardLvInfo curLv = mCardLvInfo as MonsterCardLvInfo;
			// With nextLv null, each helper below shows only the current value and appends no
			// difference.
			MonsterCardLvInfo nextLv = null;
			ShowBaseInfo_Hp(curLv, nextLv);
			ShowRefInfo_Speed(curLv, nextLv);
			ShowRefInfo_AttCabala(curLv, nextLv, CertainCabalaId.Sword, mLbl_Att_Sword);
			ShowRefInfo_AttCabala(curLv, nextLv, CertainCabalaId.Bow, mLbl_Att_Bow);
			ShowRefInfo_AttCabala(curLv, nextLv, CertainCabalaId.Magic, mLbl_Att_Magic);
			ShowRefInfo_AttCabala(curLv, nextLv, CertainCabalaId.Rd, mLbl_Att_Rd);
			ShowRefInfo_AttCabala(curLv, nextLv, CertainCabalaId.PhyDef, mLbl_PhyDef);
			ShowRefInfo_AttCabala(curLv, nextLv, CertainCabalaId.MagicDef, mLbl_MagicDef);
		}

		if (mCardItemInfo.ItemType == ItemType.ComsumeCard) {
			mCardInfoNode.SetActive(false);
		}
	}

	private void ShowBaseInfo_Hp(MonsterCardLvInfo curLv, MonsterCardLvInfo nextLv) {
		string text = curLv.MaxHp.ToString();
		if (nextLv != null) {
			text += GetNextLvFormatStr(curLv.MaxHp, nextLv.MaxHp);
		}
		mLbl_Hp.text = text;
	}

	private void ShowRefInfo_Speed(MonsterCardLvInfo curLv, MonsterCardLvInfo nextLv) { 
		string text;
		float curVal = curLv.GetBaseCabalaRefInfo(CertainCabalaId.Speed).GetPara("Val").GetTotalVal();

		// Speed above 100 is shown as "--"; otherwise it gets one decimal plus the localised
		// seconds word, so 2 becomes "2.0" followed by that word.
		if (curVal > 100f) {
			text = "--";
		}else {
			text = string.Format("{0:0.0}{1}", curVal, AppEnv.Instance.GetLangContent("Pub_Seconds"));
		}

		if (nextLv != null) {
			float nextVal = nextLv.GetBaseCabalaRefInfo(CertainCabalaId.Speed).GetPara("Val").GetTotalVal();
			text += GetNextLvFormatStr(curVal, nextVal);
		}
		mLbl_Speed.text = text;
	}

	private void ShowRefInfo_AttCabala(MonsterCardLvInfo curLv, MonsterCardLvInfo nextLv, int cabalaId, Text text) {
		string showTxt;
		CabalaRefData refInfo = curLv.GetBaseCabalaRefInfo(cabalaId);
		if (refInfo == null) {
			// A stat the level lacks hides the label's parent row. A later refresh that finds the
			// stat turns the row back on.
			text.rectTransform.parent.gameObject.SetActive(false);
			return;
		}
		float curVal = refInfo.GetPara("Val").GetTotalVal();
		showTxt = curVal.ToString();

		if (nextLv != null) {
			float nextVal = nextLv.GetBaseCabalaRefInfo(cabalaId).GetPara("Val").GetTotalVal();
			showTxt += GetNextLvFormatStr(curVal, nextVal);
		}
		text.text = showTxt;
		text.rectTransform.parent.gameObject.SetActive(true);
	}

	private string GetNextLvFormatStr(float curVal, float nextVal) {
		// Gives the change from curVal to nextVal as a green suffix: 100 to 120 gives "(+20)", 120
		// to 100 gives "(-20)", and equal values add nothing.
		if (nextVal == curVal) {
			return string.Empty;
		}

		if (nextVal >= curVal) {
			return string.Format(" <color=#0F0>（+{0}）</color>", nextVal - curVal);
		} else {
			return string.Format(" <color=#0F0>（-{0}）</color>", curVal - nextVal);
		}
	}

	private void RefreshCabalaList() {
		int row = 0;
		// Only children holding a title or description view are destroyed, so any other content in
		// the scroll area stays.
		for (int i = mScrollContent.childCount - 1; i >= 0; i--) {
			Transform child = mScrollContent.GetChild(i);
			if (child.GetComponent<CabalaTitleViewScript>() != null || child.GetComponent<CabalaDescViewScript>() != null) {
				GameObject.Destroy(child.gameObject);
			}
		}
		List<CabalaRefData> cabalaRefInfoList = mCardLvInfo.BaseCabalaRefDict.Values.ToList();
		// Entries are sorted by ascending CabalaId, so the shown order does not depend on the
		// dictionary's order.
		cabalaRefInfoList.Sort((x, y) => x.CabalaId - y.CabalaId);
		foreach (CabalaRefData r in cabalaRefInfoList) {
			// Speed is skipped here because it already has its own label in the base info.
			if (r.CabalaId == CertainCabalaId.Speed) {
				continue;
			}
			CabalaInfo cabalaInfo = CabalaCfgCollection.Instance.GetCfgRow(r.CabalaId);
			var titleView = mScrollContent.AddCtl<CabalaTitleViewScript>();
			titleView.SetData(new CabalaTitleViewScript.Para(r));

			var descView = mScrollContent.AddCtl<CabalaDescViewScript>();
			descView.SetData(cabalaInfo.GetDescByLangId(AppEnv.Instance.LangCode, r));
			row += 1;
		}
		// row counts the title and description pairs added; zero means the level has no entry
		// besides speed, which turns on mLbl_NoSki.
		mLbl_NoSki.gameObject.SetActive(row == 0);
	}
}
