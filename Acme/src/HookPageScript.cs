/*
 * Main page of the hook system, showing the player's coin and experience, the products gathered so
 * far, the stages of one carbon and a guide marker. On entry it subscribes to four hook service
 * events. It then requests initial data if no current stage is set, or draws at once; ExitPage
 * removes the same four handlers. Update settles products locally about once a second and redraws
 * their counts. Pages opened from here return through BackFromPage, which can change the carbon
 * whose stages are listed.
 */
using System.Collections.Generic;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common.Err;

public class HookPageScript : PageBaseScript {
    /// <summary>
    /// Seconds between local product settlements in Update.
    /// </summary>
    private static int SETTLE_DURATION = 1;     //1秒
    
    [UnityEngine.SerializeField]
    private Text mLbl_My_Coint;
    [UnityEngine.SerializeField]
    private Text mLbl_My_Exp;

    [UnityEngine.SerializeField]
    private Text mLbl_CurGate;
    [UnityEngine.SerializeField]
    private Text mLbl_Coint;
    [UnityEngine.SerializeField]
    private Text mLbl_Exp;
    [UnityEngine.SerializeField]
    private GameObject mEff_Coin;
    [UnityEngine.SerializeField]
    private GameObject mEff_Exp;
    [UnityEngine.SerializeField]
    private HookCurGateProductViewScript mCurGateProductView;
    [UnityEngine.SerializeField]
    private GameObject mHookGatesContainer;
    [UnityEngine.SerializeField]
    private GameObject mNode_Guide;

    /// <summary>
    /// Carbon whose stages are listed; it can differ from the current stage's carbon after the
    /// player picks another one on the select-carbon page.
    /// </summary>
    private int mCurHookCarbonId;
    /// <summary>
    /// Maps a stage id to its view; it is rebuilt together with the views in RefreshUI_HookGates.
    /// </summary>
    private Dictionary<int, HookGateViewScript> mHookGateViewDict = new Dictionary<int, HookGateViewScript>();
    /// <summary>
    /// Time.time of the last settlement; 0 means timing has not started.
    /// </summary>
    private float tmpCurTime;

    public HookPageScript()
    {
    }
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        
        Singleton<HookSvc>.Instance.GetHookDataEvent += OnHookSvc_GetHookData;
        Singleton<HookSvc>.Instance.PickupProductItemsEvent += OnHookSvc_PickupProductItems;
        Singleton<HookSvc>.Instance.ChangeCurHookIdEvent += OnHookSvc_ChangeCurHookId;
        Singleton<HookSvc>.Instance.ChallengeEvent += OnHookSvc_Challenge;

        // A current stage id of 0 means hook data is not loaded yet, so drawing waits for the
        // GetHookData reply, which also sets the carbon id.
        if (Singleton<HookSvc>.Instance.Hook.CurHookId == 0)
        {
            Singleton<HookSvc>.Instance.ReqInit();
        }
        else
        {
            mCurHookCarbonId = Singleton<HookSvc>.Instance.Hook.Info.CarbonId;

            RefreshUI();
        }
        
    }

    public override void ExitPage()
    {
        Singleton<HookSvc>.Instance.GetHookDataEvent -= OnHookSvc_GetHookData;
        Singleton<HookSvc>.Instance.PickupProductItemsEvent -= OnHookSvc_PickupProductItems;
        Singleton<HookSvc>.Instance.ChangeCurHookIdEvent -= OnHookSvc_ChangeCurHookId;
        Singleton<HookSvc>.Instance.ChallengeEvent -= OnHookSvc_Challenge;

        base.ExitPage();
    }

    public override void BackFromPage(string pageId, object arg = null)
    {
        base.BackFromPage(pageId, arg);

        // Pages are matched by the returning page's class name.
        if (pageId == typeof(BattlePageScript).Name)
        {
            //更换挑战的目标(下一关卡)
            mCurHookCarbonId = Singleton<HookSvc>.Instance.Hook.Info.CarbonId;
            RefreshUI();
        }
        else if(pageId == typeof(HookSelectCarbonPageScript).Name)
        {
            if(arg != null)
            {
                // The select-carbon page returns the chosen carbon id as arg; a null arg keeps the
                // current list.
                mCurHookCarbonId = (int)arg;
                RefreshUI();
            }
        }
    }

    protected override void Update()
    {
        base.Update();

        // Nothing is settled until a current stage is set.
        if (0 < Singleton<HookSvc>.Instance.Hook.CurHookId)
        {
            // The first frame only records the time, so the first settlement comes one interval
            // later.
            if (tmpCurTime == 0f)
            {
                tmpCurTime = Time.time;
            }
            else
            {
                // For example, if timing started at 10.0 with a duration of 1, a frame at 11.02
                // settles and resets the mark, and the next settlement needs a time after 12.02.
                if (Time.time > tmpCurTime + SETTLE_DURATION)
                {
                    tmpCurTime = Time.time;
                    
                    Singleton<HookSvc>.Instance.Hook.SettleHook_ProductItems();
                    RefreshUI_ProductItems();
                }
            }
        }
    }

    public void OnPickupProductItemsBtnClicked()
    {
        Singleton<HookSvc>.Instance.ReqPickupProductItems();
    }
    
    public void OnOpenDropItemsPageBtnClicked()
    {
        PageMgr.Instance.ShowPage<HookDropItemsPageScript>();
    }

    public void OnChangeCarbonBtnClicked()
    {
        PageMgr.Instance.ShowPage<HookSelectCarbonPageScript>(mCurHookCarbonId);
    }

    public void OnChallengeBtnClicked()
    {
        var hookEntity = Singleton<HookSvc>.Instance.Hook;

        // A challenge always targets the highest stage reached, so the checks below use that
        // stage's config row.
        var hookInfo = Singleton<HookCfgCollection>.Instance.GetCfgRow(hookEntity.MyMaxHookId);
        // The listed carbon must be the one that holds the highest stage; otherwise a toast names
        // that carbon.
        if (mCurHookCarbonId != hookInfo.CarbonId)
        {
            var carbonInfo = Singleton<HookCarbonCfgCollection>.Instance.GetCfgRow(hookInfo.CarbonId);
            AppEnv.Instance.ShowToast(string.Format("请回到副本({0})再时行挑战", carbonInfo.Name));
            return;
        }

        // The current stage must also be the highest stage reached.
        if (Singleton<HookSvc>.Instance.Hook.CurHookId != Singleton<HookSvc>.Instance.Hook.MyMaxHookId)
        {
            AppEnv.Instance.ShowToast("请切换回最新的关卡才能进行挑战");
            return;
        }

        if (Singleton<PlayerSvc>.Instance.Player.PlayerLv < hookInfo.NeedLevel)
        {
            AppEnv.Instance.ShowToast(string.Format("要求玩家等级达到{0}级才可进行挑战", hookInfo.NeedLevel));
            return;
        }

        // isMimic stays true except on the first battle: a stored value of "0" marks that battle,
        // is switched to "1" and saved before the challenge request.
        bool isMimic = true;
        var elem = Singleton<RemoteStorageSvc>.Instance.RemoteStorage.GetRemoteElem(RemoteStorageEntity.KEY_第1场战斗);
        if (elem.Val == "0")
        {
            elem.Val = "1";
            Singleton<RemoteStorageSvc>.Instance.ReqSaveElem(elem);

            isMimic = false;
        }
        
        Singleton<HookSvc>.Instance.ReqChallenge(isMimic);
    }
    
    public void OnEditCaseButtonClicked()
    {
        // Opens the case editor on the hook card case.
        PageMgr.Instance.ShowPage<CasePreEditorPageScript>(new CasePreEditorPageScript.Para(Singleton<CardCaseSvc>.Instance.CasePool.CardCase_Hook));
    }

    private void RefreshUI()
    {
        var itemPool = Singleton<ItemSvc>.Instance.ItemPool;

        // Coin and experience totals come from the item pool by entity id, while the product
        // counts below are keyed by template id.
        mLbl_My_Coint.text = Singleton<HelpSvc>.Instance.FormatNormalNum(itemPool.GetItemCnt(CertainItemEid.Coin));
        mLbl_My_Exp.text = Singleton<HelpSvc>.Instance.FormatNormalNum(itemPool.GetItemCnt(CertainItemEid.Exp));

        RefreshUI_ProductItems();
        RefreshUI_HookGates();
        mCurGateProductView.RefreshUI();

        var elem = Singleton<RemoteStorageSvc>.Instance.RemoteStorage.GetRemoteElem(RemoteStorageEntity.KEY_第1场战斗);
        // The guide marker shows while the first-battle value is still "0", that is, until the
        // challenge button first saves "1".
        mNode_Guide.SetActive(elem.Val == "0");
    }
    private void RefreshUI_HookGates()
    {
        var carbonInfo = Singleton<HookCarbonCfgCollection>.Instance.GetCfgRow(mCurHookCarbonId);
        mLbl_CurGate.text = carbonInfo.GetNameByLangCode(AppEnv.Instance.LangCode);

        // Views are destroyed and the dictionary is cleared together; Dictionary.Add would throw
        // if an old entry had the same stage id.
        Singleton<HelpSvc>.Instance.DestroyChildren(mHookGatesContainer.transform);
        mHookGateViewDict.Clear();
        var hookInfoList = Singleton<HookCfgCollection>.Instance.GetHookInfoList(mCurHookCarbonId);
        foreach (var entity in hookInfoList)
        {
            var hookGateViewScript = AppEnv.Instance.CreateRefComp<HookGateViewScript>();
            hookGateViewScript.RectTrans.SetParent(mHookGatesContainer.transform, false);
            hookGateViewScript.SetData(entity);

            mHookGateViewDict.Add(entity.Id, hookGateViewScript);
        }
    }
    
    private void RefreshUI_ProductItems()
    {
        // A count stays "0" when the totals have no coin or experience entry.
        var coinCnt = "0";
        var expCnt = "0";
        var otherItemCnt = "0";

        //计算获取到的累积金、经验
        var totalItems = Singleton<HookSvc>.Instance.Hook.GetTotalProductItems();
        // For example, totals {Coin: 120, Exp: 45} set the labels to "120" and "45"; any other
        // item id is read but not shown.
        foreach (var kvp in totalItems)
        {
            if(kvp.Key == CertainItemTid.Coin)
            {
                coinCnt = kvp.Value.ToString();
            }
            else if(kvp.Key == CertainItemTid.Exp)
            {
                expCnt = kvp.Value.ToString();
            }
            else
            {
                otherItemCnt = kvp.Value.ToString();
            }
        }

        mLbl_Coint.text = coinCnt;
        mLbl_Exp.text = expCnt;
    }

    private void OnHookSvc_GetHookData(SC_Hook_GetHookData obj)
    {
        // After loading, the listed carbon is the current stage's carbon.
        var hookInfo = Singleton<HookCfgCollection>.Instance.GetCfgRow(Singleton<HookSvc>.Instance.Hook.CurHookId);
        mCurHookCarbonId = hookInfo.CarbonId;

        RefreshUI();
    }

    private void OnHookSvc_PickupProductItems(SC_Hook_PickupProductItems pbdata)
    {
        if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(pbdata.ErrCode);
            return;
        }

        AppEnv.Instance.ShowToast("领取成功");
        // Coin, experience and product counts are redrawn before the effects play.
        RefreshUI();
        foreach (var tcData in pbdata.ProductItems)         //以便检查是否要播放领取动画
        {
            if (0 < tcData.Cnt)
            {
                if (tcData.Tid == CertainItemTid.Coin)
                {
                    // Turning the effect off and on restarts it even if it is still active; this
                    // happens for each coin or experience entry with a positive count.
                    mEff_Coin.SetActive(false);
                    mEff_Coin.SetActive(true);
                }
                else if (tcData.Tid == CertainItemTid.Exp)
                {
                    mEff_Exp.SetActive(false);
                    mEff_Exp.SetActive(true);
                }
            }
        }
        
        //检查是否升级了
        var mscene = SceneBaseScript.GetCurScene<MSceneScript>();
        if (null != mscene)
        {
            mscene.CheckPlayerUpgrade();
        }
    }
    private void OnHookSvc_ChangeCurHookId(SC_Hook_ChangeCurHookId pbdata)
    {
        if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(pbdata.ErrCode);
            return;
        }

        // Only the stage list is redrawn; the listed carbon id is kept.
        RefreshUI_HookGates();
    }
    private void OnHookSvc_Challenge(SC_Hook_Challenge pbdata)
    {
        // A successful reply needs no action on this page; only errors are raised.
        if(!ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(pbdata.ErrCode);
            return;
        }
    }
}
