/*
 * Styles a footer tab button: selecting disables the button, hides the background, shows the label
 * and enlarges the icon to 1.3x, and deselecting reverses each.
 */
using UnityEngine;
using UnityEngine.UI;

public class FootTabBtn : TabButtonScript {
    [SerializeField]
    private Image mBg;
    [SerializeField]
    private Image mIcon;

    public override void SetSelected(bool isSelect)
    {
        mBtn.interactable = !isSelect;
        mBg.gameObject.SetActive(!isSelect);
        mText.gameObject.SetActive(isSelect);
        mIcon.rectTransform.localScale = isSelect ? new Vector3(1.3f, 1.3f, 1) : new Vector3(1, 1, 1);
    }
}
