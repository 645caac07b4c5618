// Prefab data: the least the missing prefabs hold for the code to run, as the scene roots in
// Host.RegisterScenes are the least the missing scene files hold. The engine stand-in hands Hold each
// script created or instantiated from a template (Engine.Prefab) before it fills the fields still null
// with blank objects; what is set here is kept. Keyed by the script's own type.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Prefabs {
    static readonly Dictionary<Type, Action<MonoBehaviour>> sData = new Dictionary<Type, Action<MonoBehaviour>> {
        // A sideways page scroller whose content holds the five tabs' DashPageContainer_N, a canvas
        // width (640) apart, so a drag from a tab onto its neighbour swipes; a footer button per tab.
        [typeof(DashPageScript)] = dash => {
            var scroller = Child(dash, "PageScroller");
            scroller.AddComponent<ScrollRect>().vertical = false;
            var pages = (RectTransform)Field(Set(dash, "mPageScroller", scroller.AddComponent<PageScrollScript>()), "mScrollContent");
            for (int i = 0; i < 5; i++) Child(pages, "DashPageContainer_" + (i + 1)).transform.localPosition = new Vector3(640 * i, 0, 0);
            Set(dash, "mTabContainer", pages);
            Set(dash, "mMainFootView", Child(dash, "MainFootView").AddComponent<MainFootBarViewScript>());
        },
        // A button per dash tab tagged with its index and labelled with its name (shown while it is
        // selected), the first selected at the start.
        [typeof(MainFootBarViewScript)] = foot => {
            var names = new[] { "Shop", "Card_Rune", "PK", "Bag", "Activity" };
            for (int i = 0; i < 5; i++) {
                var button = Child(foot, "FootTabBtn_" + names[i]).AddComponent<FootTabBtn>();
                button.Tag = i.ToString();
                ((Text)Field(button, "mText")).text = names[i];
            }
            Set(foot, "mDefaultSelectedTab", foot.GetComponentInChildren<FootTabBtn>());
        },
        // What the card, rune and bag tabs show, in their scroll views.
        [typeof(DashTabScript_Card_Rune)] = tab => {
            Set(tab, "mOutScrollView_Card", With(tab, typeof(OutScrollViewScript), typeof(CardCaseTitleViewScript), typeof(CardCaseViewScript), typeof(SubTab4CardScript)));
            Set(tab, "mOutScrollView_Rune", With(tab, typeof(OutScrollViewScript), typeof(RuneCaseViewScript), typeof(MyRuneCollViewScript), typeof(NoOwnRuneCollViewScript)));
        },
        // Beside the KK entry, the JJ panel: its sign-up, count and countdown.
        [typeof(DashTabScript_Activity)] = tab => With(tab, typeof(DashTabScript_ActivityClone)),
        [typeof(DashTabScript_Bag)] = tab =>
            Set(tab, "mOutScrollView_1", With(tab, typeof(OutScrollViewScript), typeof(BagViewScript))),
        // The bar shows and hides by its animator.
        [typeof(MainBarView)] = bar => bar.gameObject.AddComponent<Animator>(),
        // The card's attribute list is tinted by its own image.
        [typeof(CardAttListViewScript)] = list => list.gameObject.AddComponent<Image>(),
        // The registration needs (ticket or coins) show and hide together.
        [typeof(KKActivityPageScript)] = page => {
            var needs = Set(page, "mNode_RegisterNeeds", Child(page, "Node_RegisterNeeds"));
            foreach (var name in new[] { "mLbl_KKRegisterTicket", "mLbl_KKRegisterCoin" }) Set(page, name, Child(needs.transform, name).AddComponent<Text>());
        },
        // A tab button per sub-tab, tagged as the page switches them; the check-in tab holds the
        // check-in calendar and the daily quest, the other the win-count awards.
        [typeof(OperatingPageScript)] = page => {
            Set(page, "mTabGroup", Tabs(page, "Checkin", "WinCntAwards"));
            Set(page, "mTab_Checin", With(page, typeof(RectTransform), typeof(CheckinListViewScript), typeof(DailyQuestViewScript)));
            Set(page, "mTab_WinCntAwards", With(page, typeof(WinCntAwardsTabScript)).transform);
        },
        // A scroll view scrolls its own ScrollRect.
        [typeof(OutScrollViewScript)] = view => view.gameObject.AddComponent<ScrollRect>(),
        // A timer button that ticks the quests' countdowns each second.
        [typeof(TavernPageScript)] = page => {
            var timer = Child(page, "TimeDown");
            timer.AddComponent<Button>().onClick.AddListener(((TavernPageScript)page).OnTimeDown);
            timer.AddComponent<TimeDownViewScript>();
        },
        // A tab group's default tab is its first button, as the group takes it when none is set.
        [typeof(TabGroupScript)] = group => Set(group, "mDefaultSelectedTab", group.GetComponentInChildren<TabButtonScript>(true)),
    };

    /// <summary>Engine.Prefab: sets up the script as its prefab would.</summary>
    public static void Hold(MonoBehaviour script) {
        if (sData.TryGetValue(script.GetType(), out var data)) data(script);
    }

    static GameObject Child(Component parent, string name) {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    // A child holding the component, with a child holding each of the others.
    static Component With(Component parent, Type type, params Type[] children) {
        var c = Child(parent, type.Name).AddComponent(type);
        foreach (var child in children) With(c, child);
        return c;
    }

    // A tab group over a tab button per tag, the buttons made first: the group takes its children when it wakes.
    static TabGroupScript Tabs(Component parent, params string[] tags) {
        var group = Child(parent, "TabGroup");
        foreach (var tag in tags) Child(group.transform, "Tab_" + tag).AddComponent<TabButtonScript>().Tag = tag;
        return group.AddComponent<TabGroupScript>();
    }

    // A serialized field of the script's class or a base class, private ones too.
    static object Field(object script, string name) => FieldOf(script, name).GetValue(script);

    static T Set<T>(object script, string name, T value) {
        FieldOf(script, name).SetValue(script, value);
        return value;
    }

    static FieldInfo FieldOf(object script, string name) {
        for (var t = script.GetType(); ; t = t.BaseType) {
            var f = t.GetField(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) return f;
        }
    }
}
