/*
 * Types a fixed sentence into a label one character every 0.1 seconds, waits one more second, then
 * replaces itself with the version-check page. The coroutine starts from Start, after the label
 * has been cleared.
 */
using Acme.Svc;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpashPageScript : TalreRia.PageBaseScript
{
    [SerializeField]
    private Text mLbl_Content;

    private string mContent = "专注做一款好玩的游戏";


    protected override void Start()
    {
        base.Start();

        mLbl_Content.text = string.Empty;

        StartCoroutine(PrintWeSay());
    }

    IEnumerator PrintWeSay()
    {
        var idx = 0;
        while (idx < mContent.Length)
        {
            var s = mContent[idx];
            mLbl_Content.text += s;
            // idx advances only after the wait, so each character appears before its own delay.
            yield return new WaitForSeconds(0.1f);
            ++idx;
        }

        yield return new WaitForSeconds(1.0f);

        //p转场，进版本检查阶段
        this.CheckVersion();
    }

    public void CheckVersion()
    {
        PageMgr.Instance.ReplacePage<CheckVersionPageScript>(null);
    }

}
