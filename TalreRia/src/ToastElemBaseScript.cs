/*
 * A toast element shows its data's Content text; the data also carries a type number used to pick
 * the prefab.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class ToastElemBaseScript : TalreRia.RectTransformBaseScript
{
    [SerializeField]
    protected Text mLbl_Content;

    public void SetData(ToastElemData elemData)
    {
        mLbl_Content.text = elemData.Content;
    }


}

public class ToastElemData
{
    public int ToastElemType = 0;
    public string Content = string.Empty;
}
