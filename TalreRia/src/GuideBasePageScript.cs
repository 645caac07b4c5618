/*
 * A guide page that shows one step object at a time: entering hides every step and shows the
 * first, and each OnNextStep hides the current step and shows the next until stepping past the
 * last calls FinishGuide, which by default goes back through the page container.
 */
using System;

using TalreRia;

using UnityEngine;

public class GuideBasePageScript : PageBaseScript {
    [SerializeField]
    protected GameObject[] mStepList;

    protected int mCurStep;

    //----------------------------------------------------------------------
    public override void EnterPage(Transform parent, System.Object arg) {
        base.EnterPage(parent, arg);

        // 进入页面时，先隐藏所有引导
        foreach (var _step in mStepList) {
            _step.SetActive(false);
        }
        mStepList[0].SetActive(true);
    }

    //----------------------------------------------------------------------
    public virtual void OnNextStep() {
        mStepList[mCurStep].SetActive(false);
        mCurStep++;
        if (mCurStep >= mStepList.Length) {
            FinishGuide();
            return;
        }
        mStepList[mCurStep].SetActive(true);
    }

    //----------------------------------------------------------------------
    protected virtual void FinishGuide() {
        OnBackPage();
    }
}
