/*
 * Builds a paged list of every arena level. On entry it adds one cell per level config, ordered by
 * Level ascending, under the content transform, and points the pager at the requested level. The
 * page-change handler is attached on entry and detached on exit. It plays a flip sound and shows
 * the previous and next buttons only when a page exists in that direction. Para carries the target
 * level from the caller.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using TalreRia;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ArenaListPageScript : PageBaseScript
{
    #region Fields
    [SerializeField]
    private PageScrollScript mPageScroller = null;
    [SerializeField]
    private RectTransform mContent = null;
    [SerializeField]
    private Button mBtn_PrePage = null;
    [SerializeField]
    private Button mBtn_NextPage = null;
    #endregion

    protected override void Start()
    {
        base.Start();
    }

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        // ExitPage removes this handler, so repeated entries do not stack subscriptions.
        mPageScroller.CurPageIdxChangedEvent += OnPageScroller_CurPageIdxChanged;

        // arg must be a Para; with any other value the as cast yields null.
        var para = arg as Para;
        int targetLv = para.TargetLv;

        var cfgMap = Singleton<ArenaLvCfgCollection>.Instance.GetCfgMap();

        {
            // Sorting by Level makes cell order follow level order.
            var list = cfgMap.Values
                .OrderBy(x => x.Level)
                .ToList();

            for (int i = 0; i < list.Count; i++)
            {
                ArenaLvInfo arenaLvInfo = list[i];
                var cell = mContent.AddCtl<ArenaCellScript>();

                cell.SetData(arenaLvInfo, null);

            }
        }

        #region 将当前 Page 指向 指定的 Level

        // Page indices start at 0 and levels at 1, so TargetLv 3 selects page index 2.
        mPageScroller.SetDefaultIdx((int)targetLv - 1);

        #endregion
    }

    public override void ExitPage()
    {
        mPageScroller.CurPageIdxChangedEvent -= OnPageScroller_CurPageIdxChanged;
        base.ExitPage();
    }

    public void OnNextBtnClicked()
    {
        mPageScroller.ToNextPage();
    }

    public void OnPreBtnClicked()
    {
        mPageScroller.ToPrePage();
    }

    void OnPageScroller_CurPageIdxChanged(int prePageIdx, int curPageIdx, int maxPageIdx)
    {
        AppEnv.Instance.AudioMgr.PlaySFX("PageFlip");
        // For example, with maxPageIdx 4, Prev is hidden at index 0 and Next is hidden at index 4.
        mBtn_PrePage.gameObject.SetActive(curPageIdx > 0);
        mBtn_NextPage.gameObject.SetActive(curPageIdx < maxPageIdx);
    }

    #region SubType

    public class Para
    {
        public int TargetLv;
    }

    #endregion
}
