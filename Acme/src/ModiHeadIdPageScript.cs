/*
 * Lists head ids 1 to 24 as selectable views. Picking one sends a change request through PlayerSvc
 * and closes the page without waiting for the reply.
 */
using Acme.Svc;
using TalreRia;
using UnityEngine;
using Acme.Server.Common;

/// <summary>
/// 修改头像Id页面
/// </summary>
public class ModiHeadIdPageScript : PageBaseScript
{
    #region Unity面板上绑定的UI对象
    [SerializeField]
    private GameObject mHeadViewContainer = null;
    #endregion

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        // The bounds are inclusive, so this creates 24 views, one per id.
        for (var i = 1; i <=24; i++)
        {
            CreateHeadIdView(i);
        }
    }

    /// <summary>
    /// 选择头像Id的响应
    /// </summary>
    /// <param name="headId"></param>
    private void OnSelectHeadId(int headId)
    {
        Singleton<PlayerSvc>.Instance.ReqModiHeadId(headId);
        // The page goes back right after the request. The detail page updates the image later
        // through ModiHeadIdEvent.
        OnBackPage();
    }

    private void CreateHeadIdView(int headId)
    {
        var headView = AppEnv.Instance.CreateRefComp<HeadIdViewScript>();
        headView.RectTrans.SetParent(mHeadViewContainer.transform, false);
        headView.SetHeadId(headId, OnSelectHeadId);
    }
}
