/*
 * Walks the player through the first battle's guide as a sequence of step objects. Entry hides
 * every step and shows the first. Each OnNextStep call hides the current step and shows the next
 * one. Stepping past the last step confirms the fight start with the fight service and leaves the
 * page.
 */
using TalreRia;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine.UI;
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;

public class Guide_FirstBattlePageScript : PageBaseScript
{
    [UnityEngine.SerializeField]
    private UnityEngine.GameObject[] mStepList;
    /// <summary>
    /// Index of the visible step; it starts at zero as the field default.
    /// </summary>
    private int mCurStep;

    public Guide_FirstBattlePageScript()
    {
    }
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        foreach (var item in mStepList)
        {
            item.SetActive(false);
        }
        mStepList[0].SetActive(true);
    }
    

    public void OnNextStep()
    {
        mStepList[mCurStep].SetActive(false);
        // For example, with three steps the third call moves the index to 3, which equals Length,
        // so the guide finishes instead of showing a step.
        mCurStep++;
        if (mCurStep >= mStepList.Length)
        {
            FinishGuide();
        }
        else
        {
            mStepList[mCurStep].SetActive(true);
        }
    }
    
    private void FinishGuide()
    {
        Singleton<FightSvc>.Instance.ReqCfmStartFight();
        OnBackPage();
    }
}
