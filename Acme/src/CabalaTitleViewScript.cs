/*
 * Shows the icon, name and level of one cabala and can offer a button that opens the skill upgrade
 * page for a card slot. SetData reads the cabala config row for the referenced id and decides
 * whether the upgrade button or the max-level label is visible. SetLock dims the view and appends
 * a required level to the name, so it must run after SetData. The Para passed to SetData is kept
 * and later supplies the card and slot to the upgrade page.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using TalreRia;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Blocks;

public class CabalaTitleViewScript : CtlCompBaseScript
{
    [SerializeField]
    private Image mImg_Head;
    [SerializeField]
    private Text mLbl_Name;
    [SerializeField]
    private Button mBtn_UpgradeSkill;
    [SerializeField]
    private Text mLbl_SkillIsMaxLevel;

    private Para mPara;

    /// <summary>
    /// Both the upgrade button and the max-level label start hidden, and SetData decides which one
    /// appears.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        mBtn_UpgradeSkill.gameObject.SetActive(false);
        mLbl_SkillIsMaxLevel.gameObject.SetActive(false);
    }

    public void SetData(Para para)
    {
        this.mPara = para;
        var cabaInfo = Singleton<CabalaCfgCollection>.Instance.GetCfgRow(mPara.CabaRef.CabalaId);

        mImg_Head.sprite = Singleton<ResourcesSvc>.Instance.GetImg_CabalaIcon(cabaInfo.Icon);

        string cabaName = cabaInfo.GetNameByLangId(AppEnv.Instance.LangCode);
        // The level is shown in green after the name, for example "Fire (Lv.3)".
        mLbl_Name.text = string.Format("{0} <color=#0F0>(Lv.{1})</color>", cabaName, mPara.CabaRef.Lv);

        if (mPara.UpgradeBtnVisi)
        {
            // For example, Lv 5 with MaxLevel 5 counts as max level, so the button is hidden and
            // the max-level label is shown instead.
            bool isMaxLevel = mPara.CabaRef.Lv >= cabaInfo.MaxLevel;
            if (isMaxLevel)
            {
                // This writes into the caller's Para object, so the caller sees UpgradeBtnVisi as
                // false afterwards.
                mPara.UpgradeBtnVisi = false;
                mLbl_SkillIsMaxLevel.gameObject.SetActive(true);
            }
        }
        SetUpgradeSkillBtnVisible(mPara.UpgradeBtnVisi);
    }

    private void SetUpgradeSkillBtnVisible(bool isVisi)
    {
        mBtn_UpgradeSkill.gameObject.SetActive(isVisi);
    }

    public void SetLock(int unLockLv)
    {
        GetComponent<CanvasGroup>().alpha = 0.5f;
        // Appends to the text SetData already wrote, so the locked view shows the name, its
        // current level, and the unlock level in red.
        mLbl_Name.text = string.Format("{0}   <color=#F00>(Lv.{1})</color>",mLbl_Name.text, unLockLv);
    }

    /// <summary>
    /// Opens the upgrade page with the card and slot taken from the Para stored by SetData.
    /// </summary>
    public void OnUpgradeSkillBtnClicked()
    {
        var cabaLvInfo = Singleton<CabalaLvCfgCollection>.Instance.GetCabaLvInfo(mPara.CabaRef.CabalaId, mPara.CabaRef.Lv);

        SkillUpgradePageScript.Para para = new SkillUpgradePageScript.Para()
        {
            CardItem = mPara.CardItem,
            SlotId = mPara.SlotId
        };

        PageMgr.Instance.ShowPage<SkillUpgradePageScript>(para);
    }

    /// <summary>
    /// Input for SetData. UpgradeBtnVisi asks for the upgrade button, and CardItem and SlotId are
    /// only used when that button is clicked.
    /// </summary>
    public class Para
    {
        public CabalaRefData CabaRef;
        public bool UpgradeBtnVisi;

        public CardItemEntity CardItem;
        public int SlotId;

        public Para(CabalaRefData cabaRef)
        {
            CabaRef = cabaRef;
        }
    }
}
