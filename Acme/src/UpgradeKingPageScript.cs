/*
 * Previews the king card's next level, showing level, HP, and owned versus needed coins and other
 * items, and sends the upgrade request.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;
public class UpgradeKingPageScript : PageBaseScript
{
    [SerializeField]
    private Text mTbl_Level;
    [SerializeField]
    private Text mTbl_Hp;
    [SerializeField]
    private Text mTbl_Frag;
    [SerializeField]
    private Text mTbl_Coin;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        RefreshUI();
    }

    public void OnUpgradeBtnClicked()
    {
        // The page goes back right after sending, without waiting for the reply.
        PlayerSvc.Instance.ReqUpgradeKing();
        OnBackPage();
    }

    void RefreshUI()
    {
        int curLevel = PlayerSvc.Instance.Player.KingLevel;
        MonsterCardLvInfo curLevelInfo = MonsterCardLvCfgCollection.Instance.GetLvInfo(CertainItemTid.KingCard, curLevel);
        MonsterCardLvInfo nextLevelInfo = MonsterCardLvCfgCollection.Instance.GetLvInfo(CertainItemTid.KingCard, curLevel + 1);
        // At the last level there is no next row, so the labels keep whatever text they already
        // had.
        if(nextLevelInfo != null)
        {
            mTbl_Level.text = string.Format("等级: {0} => {1}", curLevelInfo.Level, nextLevelInfo.Level);
            mTbl_Hp.text = string.Format("血量: {0} => {1}", curLevelInfo.MaxHp, nextLevelInfo.MaxHp);
            // Coin needs fill the coin label and any other item fills the fragment label, so with
            // several non-coin needs the last one wins. needCnt holds the owned count: owning 300
            // of 500 shows "300 / 500" wrapped in red.
            foreach (TidCnt val in curLevelInfo.UpgradeNeeds)
            {
                if (val.Tid == CertainItemTid.Coin)
                {
                    int needCnt = ItemSvc.Instance.ItemPool.GetItemCnt(val.Tid);
                    mTbl_Coin.text = string.Format("{0} / {1}", needCnt, val.Cnt);
                    if (needCnt < val.Cnt)
                    {
                        mTbl_Coin.text = string.Format("<color=#F00>{0}</color>", mTbl_Coin.text);
                    }
                }
                else
                {
                    int needCnt = ItemSvc.Instance.ItemPool.GetItemCnt(val.Tid);
                    mTbl_Frag.text = string.Format("{0} / {1}", needCnt, val.Cnt);
                    if (needCnt < val.Cnt)
                    {
                        mTbl_Frag.text = string.Format("<color=#F00>{0}</color>", mTbl_Frag.text);
                    }
                }
            }
        }        
    }
}
