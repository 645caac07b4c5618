/*
 * Gathers tab buttons that are direct children in Awake, registers itself with each, and shows at
 * most one of them as selected. Start selects the configured default, or else the first child
 * found, and raises the selection event; later clicks come back through SelectTab.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;
using System.Linq;

public class TabGroupScript : TalreRia.RectTransformBaseScript
{
    [SerializeField]
    private TabButtonScript mDefaultSelectedTab = null;
    private List<TabButtonScript> mTabBtnList = new List<TabButtonScript>();
    protected override void Awake()
    {
        base.Awake();
        for (int i = 0; i < RectTrans.childCount; i++)
        {
            TabButtonScript tabBtnTmp = RectTrans.GetChild(i).GetComponent<TabButtonScript>();
            if (null != tabBtnTmp)
            {
                tabBtnTmp.SetTabGroup(this);
                mTabBtnList.Add(tabBtnTmp);
            }
        }

        if (mDefaultSelectedTab == null && mTabBtnList.Count > 0)
        {
            mDefaultSelectedTab = mTabBtnList[0];
        }

    }

    /// <summary>
    /// This calls SetTabGroup, so the button's own clicks go to this group.
    /// </summary>
    public void AddTabBtn(TabButtonScript tabBtn)
    {
        tabBtn.SetTabGroup(this);
        mTabBtnList.Add(tabBtn);
    }

    public void SelectTabByTag(string tag, bool isRaiseEvent)
    {
        // With duplicate tags only the first match is selected; no match does nothing.
        TabButtonScript tabBtn = mTabBtnList.FirstOrDefault(x => x.Tag == tag);
        if (tabBtn != null)
        {
            SelectTab(tabBtn, isRaiseEvent);
        }
    }

   public event System.Action<TabButtonScript> TabButtonSelectedEvent;

    public void SelectTab(TabButtonScript tabBtn, bool isRaiseEvent)
    {
        foreach (var tabTmp in mTabBtnList)
        {
            // Every other tab is deselected; a tab not in the list leaves all of them unselected.
            tabTmp.SetSelected(tabTmp == tabBtn);
        }
        if (isRaiseEvent && TabButtonSelectedEvent != null)
        {
            TabButtonSelectedEvent(tabBtn);
        }
    }
    /// <summary>
    /// Runs after the Awake calls, so child buttons already hold their Button reference when
    /// SetSelected runs.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        if (mDefaultSelectedTab != null)
        {
            SelectTab(mDefaultSelectedTab, true);
        }
    }
}
