/*
 * Shows the arena promotion screen. On entry it hides the dismiss button for 1.5 seconds through a
 * coroutine. It then finds the arena level matching the player's cup item count and the level just
 * below it, and shows both levels' images and localized names. Clicking the button goes back to
 * the previous page.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ArenaUpgradePageScript : PageBaseScript
{
    #region Fields
    [SerializeField]
    private Button mBtn_Self = null;

    [SerializeField]
    private Image mImg_CurArena = null;
    [SerializeField]
    private Image mImg_PreArena = null;
    [SerializeField]
    private Text mLbl_CurArenaName = null;
    [SerializeField]
    private Text mLbl_PreArenaName = null;

    #endregion
    public override void EnterPage(Transform parent, object arg)
    {

        base.EnterPage(parent, arg);

        // Hiding the button keeps the page from being dismissed until the coroutine re-enables it.
        mBtn_Self.gameObject.SetActive(false);
        StartCoroutine(EnableSelfBtn());

        //获取升阶图片 并且做转场
        var itemEntity = Singleton<ItemSvc>.Instance.ItemPool.GetItem(CertainItemEid.Cup);
        // The current level is derived from the cup item count, not from stored level info. The
        // previous level is the row at Level - 1, so level 4 pairs with row 3.
        int _cupCount = itemEntity.Cnt;
        var curArenaInfo = Singleton<ArenaLvCfgCollection>.Instance.GetArenaLvInfoByCupCnt(_cupCount);
        var preArenaInfo = Singleton<ArenaLvCfgCollection>.Instance.GetCfgRow(curArenaInfo.Level - 1);

        mImg_CurArena.sprite = Singleton<ResourcesSvc>.Instance.GetImg_Arena(curArenaInfo);
        mImg_PreArena.sprite = Singleton<ResourcesSvc>.Instance.GetImg_Arena(preArenaInfo);

        mLbl_CurArenaName.text = curArenaInfo.GetNameByLangId(AppEnv.Instance.LangCode);
        mLbl_PreArenaName.text = preArenaInfo.GetNameByLangId(AppEnv.Instance.LangCode);
    }

    public void OnSelfClicked()
    {
        OnBackPage();
    }

    IEnumerator EnableSelfBtn()
    {
        // WaitForSeconds follows scaled game time, so the delay stretches if Time.timeScale is
        // lowered.
        yield return new WaitForSeconds(1.5f);
        mBtn_Self.gameObject.SetActive(true);
    }
}
