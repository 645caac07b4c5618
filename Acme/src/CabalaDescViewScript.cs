/*
 * Shows a text description and can dim itself to mark it as locked.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Configs.CardMagic;
using TalreRia;

public class CabalaDescViewScript : CtlCompBaseScript
{
    [SerializeField]
    private Text mLbl_Content;

    public void SetData(string desc)
    {
        mLbl_Content.text = desc;
    }

    /// <summary>
    /// Sets alpha to 0.5 on the CanvasGroup of the same GameObject and changes no other state.
    /// </summary>
    public void SetLock(int unLockLv)
    {
        GetComponent<CanvasGroup>().alpha= 0.5f;
    }
}
