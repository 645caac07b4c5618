/*
 * A modal loading overlay with a message; it can block input through the background's
 * raycastTarget and can hide itself after a timeout. Show starts a DelayHide coroutine when
 * timeoutSecs is positive, and isInTimeout lets a later Show without a timeout cancel that pending
 * hide.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;


public class LoadingLayerScript : TalreRia.RectTransformBaseScript
{
    [SerializeField]
    private Text mLbl_Content;
    [SerializeField]
    private Image mImg_Background;

    private bool isInTimeout = false;
    private string mContent = string.Empty;

    protected override void Start()
    {
        base.Start();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show( string content = "", bool raycastTar = true, float timeoutSecs = 15 )
    {
        mContent = content;
        mLbl_Content.text = mContent;
        mImg_Background.raycastTarget = raycastTar;
        // Activated before StartCoroutine because Unity cannot start a coroutine on an inactive
        // object; when Hide deactivates the object, pending coroutines stop too.
        gameObject.SetActive(true);

        if (timeoutSecs > 0)
        {
            isInTimeout = true;
            StartCoroutine(DelayHide(timeoutSecs));
        }
        else
        {
            isInTimeout = false;
        }
    }

    private IEnumerator DelayHide(float second)
    {
        yield return new WaitForSeconds(second);
        if (isInTimeout)
        {
            Hide();
        }
    }
}
