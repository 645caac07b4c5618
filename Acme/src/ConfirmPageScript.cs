/*
 * A reusable confirm dialog: callers pass a Para with the message, optional button texts and
 * callbacks, and the page runs the matching callback after closing itself.
 */
using TalreRia;
using System;
using UnityEngine;
using UnityEngine.UI;

public class ConfirmPageScript : PageBaseScript
{
    #region Para
    public class Para
    {
        public string Id = string.Empty;
        public string Content = string.Empty;
        public string YesBtnText = string.Empty;
        public string NoBtnText = string.Empty;
        /// <summary>
        /// When false, EnterPage hides the cancel button.
        /// </summary>
        public bool IsDispNoBtn = true;
        public Action ConferCb;
        public Action CancelCb;
    }
    #endregion Para

    #region Struct
    #endregion Struct

    #region Data
    [SerializeField]
    private Text mTbl_Content;

    [SerializeField]
    private Button mBtn_Cancel;

    [SerializeField]
    private Text mTbl_YesBtnText;

    [SerializeField]
    private Text mTbl_NoBtnText;

    private Action mConferCb;
    private Action mCancelCb;
    #endregion Data

    #region Func
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        Para para = arg as Para;
        mTbl_Content.text = para.Content;

        // Null or empty button texts fall back to the localized Pub_OK and Pub_Cancel strings.
        if (string.IsNullOrEmpty(para.YesBtnText))
        {
            mTbl_YesBtnText.text = AppEnv.Instance.GetLangContent("Pub_OK");
        
        }
        else
        {
            mTbl_YesBtnText.text = para.YesBtnText;
        }

        if (string.IsNullOrEmpty(para.NoBtnText))
        {
            mTbl_NoBtnText.text = AppEnv.Instance.GetLangContent("Pub_Cancel");
        }
        else
        {
            mTbl_NoBtnText.text = para.NoBtnText;
        }

        mConferCb = para.ConferCb;
        mCancelCb = para.CancelCb;

        // The cancel button is only hidden here and is never shown again by this code.
        if (!para.IsDispNoBtn)
        {
            mBtn_Cancel.gameObject.SetActive(false);
        }

    }
    #endregion Func

    #region Event

    #endregion Event

    #region UI
    public void OnOKBtnClicked()
    {
        // The page is backed out before the callback runs, so a callback that opens another page
        // does so after this one has left.
        base.OnBackPage(true);

        if (mConferCb != null)
        {
            mConferCb();
        }
    }

    public void OnCancelBtnClicked()
    {
        base.OnBackPage();

        // Either callback may be null, and a null one is skipped.
        if (mCancelCb != null)
        {
            mCancelCb();
        }
    }
    #endregion UI
}
