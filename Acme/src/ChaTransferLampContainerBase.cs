/*
 * Shows how many transfers a summoner has left as a row of lamps, and opens an instruction page
 * when clicked. Subclasses must assign mSummoner before calling base.Awake, which subscribes to
 * its transfer-count event. Start pushes the current count once, and OnDestroy unsubscribes.
 */
using TalreRia;
using UnityEngine.UI;
using UnityEngine;
using Acme.Svc;
using Acme.Server.CardMagic.Fight.GameLogic;

public class ChaTransferLampContainerBase : CtlCompBaseScript
{
    [UnityEngine.SerializeField]
    protected ChaTransferLampViewScript[] mLampArr;
    [UnityEngine.SerializeField]
    protected Image mInstructIcon;

    protected SummonerEntity mSummoner;

    [UnityEngine.SerializeField]
    protected int mMaxLampCnt = 3;

    protected override void Awake()
    {
        mSummoner.HaveTransferedCntChangedEvent += OnSummoner_HaveTransferedCntChanged;
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
        OnSummoner_HaveTransferedCntChanged(mSummoner.HaveTransferedCnt);
    }

    protected override void OnDestroy()
    {
        if (mSummoner != null)
        {
            mSummoner.HaveTransferedCntChangedEvent -= OnSummoner_HaveTransferedCntChanged;
        }
        base.OnDestroy();
    }

    public int MaxLampCnt
    {
        get { return mMaxLampCnt; }
    }

    protected void SetLightCnt(int cnt)
    {
        // Lamps with an index below cnt are lit and the rest are dark.
        for (int i = 0; i < mLampArr.Length; i++)
        {
            mLampArr[i].SetIsLight(i < cnt);
        }
    }

    public void OnClicked()
    {
        var para = new InstructionPageScript.Para()
        {
            Sp_Icon = mInstructIcon.sprite,
            Desc =  AppEnv.Instance.GetLangContent("Pub_ChaTransferInstruct"),
        };
        PageMgr.Instance.ShowPage<InstructionPageScript>(para, null, false);
    }

    private void OnSummoner_HaveTransferedCntChanged(int haveCnt)
    {
        // Lit lamps equal MaxLampCnt minus transfers used: with a maximum of 3 and one transfer
        // used, lamps 0 and 1 light and lamp 2 stays dark.
        SetLightCnt(this.MaxLampCnt - haveCnt);
    }
}
