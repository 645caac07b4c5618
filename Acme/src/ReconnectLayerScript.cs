/*
 * Drives the reconnect dialog. Show enters segment 1 and starts TryReconnect, which connects the
 * socket, then sweeps services and validates the token. On success it selects the first player and
 * hides; a bad token logs out. Repeated connection failures switch to segment 2, where OK retries
 * and Cancel logs out. mCurSeg holds the visible segment, and 0 means hidden.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Client.Net;
using Acme.Server;
using Acme.Server.Common.Err;

public class ReconnectLayerScript : TalreRia.RectTransformBaseScript
{
    [SerializeField]
    private GameObject mSeg_1;
    [SerializeField]
    private GameObject mSeg_2;

    /// <summary>
    /// 0 is hidden, 1 is reconnecting and 2 is the failure prompt; Show is ignored while this is
    /// above 0.
    /// </summary>
    private int mCurSeg = 0;
    private int mRetryTimes = 0;    //最大3次

    public void OnOkBtnClicked()
    {
        // Resets mCurSeg first so that the guard in Show lets the retry through.
        ShowSeg(0);
        Show();
    }

    public void OnCancelBtnClicked()
    {
        ReLogin();
    }

    public void Hide()
    {
        ShowSeg(0);
    }

    public void Show()
    {
        if (mCurSeg > 0)
        {
            return;
        }
        mRetryTimes = 0;
        ShowSeg(1);
        StartCoroutine(TryReconnect(1));
    }

    private void OnValidateTokenCb(SC_User_ValidateToken validateRst)
    {
       if (!ErrInfo.CheckIsSucc(validateRst.ErrCode))
       {
           ReLogin();
       }
       else
       {
           // Assumes a successful validation returns at least one player.
           Singleton<PlayerSvc>.Instance.ReqSelectPlayer(
           validateRst.PlayerInfoList[0].PlayerId, rst =>
           {
               Hide();
           });


       }
    }

    private void ReLogin()
    {
        Hide();

        U8SDKInterface.Instance.RaiseLogoutCbEvent();
    }

    private IEnumerator TryReconnect(float delay)
    {
        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }

        if (!NetSvc.SocketSvcInstance.IsConnected)
        {
            NetSvc.SocketSvcInstance.ConnectAsync((sock, alias) =>
            {
                if (alias == "connected")
                {
                    Singleton<SvcLoader>.Instance.Sweep();
					Singleton<UserSvc>.Instance.ReqValidateToken(OnValidateTokenCb);
                }
                else
                {
                    if (mCurSeg == 1)
                    {
                        // The first attempt plus up to three retries 0.5 s apart makes four tries
                        // before segment 2 appears.
                        if (mRetryTimes < 3)
                        {
                            mRetryTimes++;
                            StartCoroutine(TryReconnect(0.5f));
                        }
                        else
                        {
                            ShowSeg(2);
                        }
                    }
                    else
                    {
                        // Any failure that arrives outside segment 1, even after Hide, still opens
                        // the prompt.
                        ShowSeg(2);
                    }
					
                }
            }, 20);
        }
        else
        {
            //已经连上了
            Hide();
        }
    }

    private void ShowSeg(int seg)
    {
        mCurSeg = seg;

        // Values outside 1..3 deactivate the whole layer; mCurSeg is set first in either case.
        if (seg > 3 || seg < 1)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);

            mCurSeg = seg;
            mSeg_1.SetActive(false);
            mSeg_2.SetActive(false);

            switch (seg)
            {
                case 1:
                    mSeg_1.SetActive(true);
                    break;

                case 2:
                    mSeg_2.SetActive(true);
                    break;
            }
        }
    }
}
