/*
 * Shows the friend dot while FriendPool has pending applications; it refreshes on Start and each
 * time RedPointEvent_Friend is raised.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Svc;

public class RedPoint_Friend : RedPointBase
{
    [SerializeField]
    private Image mRedPoint_Friend;


    protected override void Start()
    {
        base.Start();

        Singleton<RedPointSvc>.Instance.RedPointEvent_Friend += RefreshUI;
        RefreshUI();
    }

    protected override void OnDestroy()
    {
        // Unsubscribing here keeps the singleton's event from calling into this destroyed
        // component.
        Singleton<RedPointSvc>.Instance.RedPointEvent_Friend -= RefreshUI;
        base.OnDestroy();
    }

    protected override void RefreshUI()
    {
        base.RefreshUI();

        bool isShowMailRedPoint = false;

        // Any non-empty list shows the dot, and the count itself is never displayed.
        if (Singleton<FriendSvc>.Instance.FriendPool.GetApplyingList().Count > 0)
        {
            isShowMailRedPoint = true;
        }
        else
        {
        }
        mRedPoint_Friend.gameObject.SetActive(isShowMailRedPoint);
    }

}
