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
        [typeof(DashTabScript_Bag)] = tab =>
            Set(tab, "mOutScrollView_1", With(tab, typeof(OutScrollViewScript), typeof(BagViewScript))),
        // Each lock label sits in its own lock overlay, which is shown and hidden.
        [typeof(DashTabScript_PK)] = tab => {
            foreach (var name in new[] { "mLbl_LockLv_Arena", "mLbl_LockLv_Tavern", "mLbl_LockLv_EVE" })
                Set(tab, name, Child(Child(tab, name + "_Lock").transform, name).AddComponent<Text>());
        },
        // The bar shows and hides by its animator.
        [typeof(MainBarView)] = bar => bar.gameObject.AddComponent<Animator>(),
        // The battle page's whole field holds its two sides and the drop area for runes that take
        // no single target (the runes' drag messages go to the whole field).
        [typeof(BattlePageScript)] = page => {
            var field = Child(page, "GlobalBattleField");
            Set(page, "mBattleField4Opp", Child(field.transform, "BattleField4Opp").AddComponent<BattleField4OppViewScript>());
            Set(page, "mBattleField4Self", Child(field.transform, "BattleField4Self").AddComponent<BattleField4SelfViewScript>());
            Child(field.transform, "GlobalDropArea").AddComponent<GlobalDropAreaScript>();
            Set(page, "mGlobalBattleField", field.AddComponent<BattleFieldViewScript>());
        },
        [typeof(BattleFieldViewScript)] = field => {
            Set(field, "mBattle4OppView", field.GetComponentInChildren<BattleField4OppViewScript>());
            Set(field, "mBattle4SelfView", field.GetComponentInChildren<BattleField4SelfViewScript>());
        },
        // The card's attribute list is tinted by its own image.
        [typeof(CardAttListViewScript)] = list => list.gameObject.AddComponent<Image>(),
        // A hand card's triggers go to the animator on its root.
        [typeof(HandCardViewScript)] = view => Set(view, "mRoot", (RectTransform)Child(view, "Root").transform).gameObject.AddComponent<Animator>(),
        // A scroll view scrolls its own ScrollRect.
        [typeof(OutScrollViewScript)] = view => view.gameObject.AddComponent<ScrollRect>(),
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
