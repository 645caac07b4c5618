/*
 * Runs a guide page as a sequence of step GameObjects shown one at a time. Entering shows only the
 * first step, each OnNextStep hides the current step and shows the next, and passing the last step
 * leaves the page through OnBackPage.
 */
using TalreRia;
using UnityEngine;
using UnityEngine.UI;

public class GuideBasePageScript : PageBaseScript
{
    [SerializeField]
    protected GameObject[] mStepList;
    protected int mCurStep = 0;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        foreach (GameObject gmItem in mStepList)
        {
            gmItem.SetActive(false);
        }
        // Requires at least one entry in mStepList.
        mStepList[0].SetActive(true);
    }

    public virtual void OnNextStep ()
    {
        mStepList[mCurStep].SetActive(false);
        mCurStep ++;
        // Example: with 3 steps, the call made while on index 2 moves to 3, which equals Length,
        // so the guide finishes.
        if (mCurStep >= mStepList.Length)
        {
            this.FinishGuide();
        }
        else
        {
            mStepList[mCurStep].SetActive(true);
        }
    }

    protected virtual void FinishGuide ()
    {
        this.OnBackPage();
    }
}
