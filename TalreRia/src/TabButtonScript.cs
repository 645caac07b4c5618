/*
 * Marks one tab as selected by disabling its Button and coloring its label, and forwards clicks to
 * the group it was registered with. Each button starts unselected in Awake; the group later picks
 * the selected one.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof(Button))]
public class TabButtonScript : TalreRia.RectTransformBaseScript
{
    [SerializeField]
    protected Color Color_Selected = Color.red;
    [SerializeField]
    protected Color Color_Unselected = Color.white;

    [SerializeField]
    protected Text mText;
    protected Button mBtn;

    [SerializeField]
    protected string mTag = string.Empty;

    public string Tag{
        get { return mTag; }
        set { mTag = value;}
    }

    protected TabGroupScript mGroup = new TabGroupScript();

    protected override void Awake ()
    {
        base.Awake ();
        mBtn = GetComponent<Button>();
        SetSelected(false);
    }
    public void SetTabGroup(TabGroupScript group)
    {
        mGroup = group;
    }
    public void OnBtnClicked()
    {
        mGroup.SelectTab(this, true);
    }

    public virtual void SetSelected(bool isSelect)
    {
        // A selected tab cannot be clicked, so clicking it again raises no further group event.
        mBtn.interactable = !isSelect;
        if (isSelect)
        {
            mText.color = Color_Selected;
        }
        else
        {
            mText.color = Color_Unselected;
        }
    }

  
}
