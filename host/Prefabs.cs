// Prefab data: the least the missing prefabs hold for the code to run, as the scene roots in
// Host.RegisterScenes are the least the missing scene files hold. The engine stand-in hands Hold each
// script created or instantiated from a template (Engine.Prefab) before it fills the fields still null
// with blank objects; what is set here is kept. Keyed by the script's own type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Acme.Protoes;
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
        // What the card, rune and bag tabs show, in their scroll views; the king, whose spells the
        // runes are, above his rune case.
        [typeof(DashTabScript_Card_Rune)] = tab => {
            Set(tab, "mOutScrollView_Card", With(tab, typeof(OutScrollViewScript), typeof(CardCaseTitleViewScript), typeof(CardCaseViewScript), typeof(SubTab4CardScript)));
            Set(tab, "mOutScrollView_Rune", With(tab, typeof(OutScrollViewScript), typeof(KingCardInfoViewScript), typeof(RuneCaseViewScript), typeof(MyRuneCollViewScript), typeof(NoOwnRuneCollViewScript)));
            Set(tab, "mTabGroup", Tabs(tab, "Card", "Skill"));
        },
        // Beside the KK entry, the JJ panel: its sign-up, count and countdown.
        [typeof(DashTabScript_Activity)] = tab => With(tab, typeof(DashTabScript_ActivityClone)),
        [typeof(DashTabScript_Bag)] = tab =>
            Set(tab, "mOutScrollView_1", With(tab, typeof(OutScrollViewScript), typeof(BagViewScript))),
        // Each lock label sits in its own lock overlay, which is shown and hidden.
        [typeof(DashTabScript_PK)] = tab => {
            foreach (var name in new[] { "mLbl_LockLv_Arena", "mLbl_LockLv_Tavern", "mLbl_LockLv_EVE" })
                Set(tab, name, Child(Child(tab, name + "_Lock").transform, name).AddComponent<Text>());
        },
        // The friend page lists the friends.
        [typeof(FriendPageScript)] = page => With(page, typeof(FriendListViewScript)),
        // The mail page lists the mails.
        [typeof(MailPageScript)] = page => With(page, typeof(MailListViewScript)),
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
        // A buff's gain plays on the animator beside it.
        [typeof(ChaCabalaDispViewScript)] = view => view.gameObject.AddComponent<Animator>(),
        // The card's attribute list is tinted by its own image.
        [typeof(CardAttListViewScript)] = list => list.gameObject.AddComponent<Image>(),
        // A hand card's triggers go to the animator on its root.
        [typeof(HandCardViewScript)] = view => Set(view, "mRoot", (RectTransform)Child(view, "Root").transform).gameObject.AddComponent<Animator>(),
        // Each stat label in a row of its own, which the page hides and shows by the label's parent.
        [typeof(CardDetailPageScript)] = page => Rows(page, "mLbl_Att_Sword", "mLbl_Att_Bow", "mLbl_Att_Magic", "mLbl_Att_Rd", "mLbl_PhyDef", "mLbl_MagicDef"),
        [typeof(CardUpgradeEffPageScript)] = page =>
            Rows(page, "mLbl_Hp", "mLbl_Speed", "mLbl_Att_Sword", "mLbl_Att_Bow", "mLbl_Att_Magic", "mLbl_Att_Rd", "mLbl_Def_Phy", "mLbl_Def_Magic"),
        [typeof(CardUpgradePageScript)] = page =>
            Rows(page, "mLbl_Hp_2", "mLbl_Speed_2", "mLbl_Att_Sword_2", "mLbl_Att_Bow_2", "mLbl_Att_Magic_2", "mLbl_PhyDef_2", "mLbl_MagicDef_2"),
        // Card and rune tabs, tagged as the page switches them, each showing the case, the owned
        // cards or runes out of it and, in a node of its own, the ones not owned.
        [typeof(CasePreEditorPageScript)] = page => {
            Set(page, "mTabGroup", Tabs(page, "Card", "Skill"));
            var card = Set(page, "mTabContent_Card", Child(page, "TabContent_Card")).transform;
            var rune = Set(page, "mTabContent_Rune", Child(page, "TabContent_Rune")).transform;
            With(card, typeof(CardCaseViewScript));
            With(card, typeof(MyCollViewScript));
            Set(page, "mCard_NotOwner_Content", With(card, typeof(NoOwnCollViewScript)).gameObject);
            With(rune, typeof(RuneCaseViewScript));
            With(rune, typeof(MyRuneCollViewScript));
            Set(page, "mRune_NotOwner_Content", With(rune, typeof(NoOwnRuneCollViewScript)).gameObject);
        },
        // A scroll view scrolls its own ScrollRect.
        [typeof(OutScrollViewScript)] = view => view.gameObject.AddComponent<ScrollRect>(),
        // A tab group's default tab is its first button, as the group takes it when none is set.
        [typeof(TabGroupScript)] = group => Set(group, "mDefaultSelectedTab", group.GetComponentInChildren<TabButtonScript>(true)),
        // A tab per ranking, tagged with its ERankType, the cup ranking first.
        [typeof(RankPageScript)] = page => Set(page, "mTabGroup", Tabs(page, new[] {
            ERankType.ERankType_Cup, ERankType.ERankType_Like, ERankType.ERankType_Strength, ERankType.ERankType_PlayerLevel, ERankType.ERankType_MaxKill
        }.Select(type => ((int)type).ToString()).ToArray())),
        // The box and the toast are prefabs, kept out of the layer's active children; the box's
        // animation (2 s) ends by calling DeleteSelfScript.OnDeleteSelf.
        [typeof(ToastLayerScript)] = layer => {
            var prefabs = Child(layer, "Prefabs");
            prefabs.SetActive(false);
            var box = Child(prefabs.transform, "ToastBox");
            box.AddComponent<DeleteSelfScript>();
            box.AddComponent<ClipEnd>().Event = nameof(DeleteSelfScript.OnDeleteSelf);
            Set(layer, "mToastBoxPrefab", box.AddComponent<ToastBoxScript>());
            Set(layer, "mDefaultToastElemPrefab", Child(prefabs.transform, "DefaultToastElem").AddComponent<DefaultToastElemScript>());
        },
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
        // A timer button that ticks the quests' countdowns each second.
        [typeof(TavernPageScript)] = page => {
            var timer = Child(page, "TimeDown");
            timer.AddComponent<Button>().onClick.AddListener(((TavernPageScript)page).OnTimeDown);
            timer.AddComponent<TimeDownViewScript>();
        },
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

    // Each label a Text in a row (a child) of its own.
    static void Rows(Component script, params string[] labels) {
        foreach (var label in labels) Set(script, label, Child(Child(script, label + "Row").transform, label).AddComponent<Text>());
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

/// <summary>Stands in for an animation clip that a prefab plays when it shows: at the clip's end its event calls Event on the object's scripts.</summary>
public class ClipEnd : MonoBehaviour {
    public float Length = 2;
    public string Event;

    IEnumerator Start() {
        yield return new WaitForSeconds(Length);
        SendMessage(Event);
    }
}
