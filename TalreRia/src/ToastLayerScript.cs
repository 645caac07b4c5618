/*
 * Queues toast data and shows the entries one at a time, each in a new box instance under the pool
 * node. Every ShowToast starts a coroutine, but only one drains the queue while the status is
 * Running; the others stop at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ToastLayerScript : TalreRia.RectTransformBaseScript
{
    [SerializeField]
    private ToastBoxScript mToastBoxPrefab = null;


    [SerializeField]
    private DefaultToastElemScript mDefaultToastElemPrefab = null;

    [SerializeField]
    private RectTransform mBoxPool = null;

    public enum EStatus
    {
        Idle,
        Running,
    }
    private EStatus mStatus = EStatus.Idle;

    private List<ToastElemData> mCandiElemDataList = new List<ToastElemData>();
    public void ShowToast(string content)
    {
        ShowToast(new ToastElemData() { Content = content, ToastElemType = 0 });
    }


    public void ShowToast(ToastElemData elemData)
    {
        mCandiElemDataList.Add(elemData);
        StartCoroutine(Run());
    }

    IEnumerator Run()
    {
        while (true)
        {
            // Example: three ShowToast calls in one frame; the first coroutine shows toast one and
            // waits, the other two exit here, and the first shows toast two after 0.3 seconds.
            if (mStatus == EStatus.Running)
            {
                break;
            }
            if (mCandiElemDataList.Count == 0)
            {
                break;
            }
            mStatus = EStatus.Running;
            var elemData = mCandiElemDataList[0];
            mCandiElemDataList.RemoveAt(0);
            var elemView = CreateToastElemView(elemData);

            var box = Instantiate<ToastBoxScript>(mToastBoxPrefab);
            box.RectTrans.SetParent(mBoxPool, false);
            box.SetToastElem(elemView);

            // The 0.3 second wait spaces out successive toasts.
            yield return new WaitForSeconds(0.3f);

            mStatus = EStatus.Idle;
        }
    }

    ToastElemBaseScript CreateToastElemView(ToastElemData elemData)
    {
        ToastElemBaseScript ret = null;
        // Every type, including 0, uses the default prefab.
        switch (elemData.ToastElemType)
        {
            case 0:
            default:
                {
                    ret = Instantiate(mDefaultToastElemPrefab);
                }
                break;
        }
        ret.SetData(elemData);

        return ret;
    }
}
