/*
 * Shows one battle character on the field and plays its visual reactions. SetData binds a
 * ChaEntity, subscribes to its events and fills the card images, HP bar, bond list and level
 * through RefreshUI. OnDestroy removes the same set of handlers. Each event handler starts a
 * coroutine that waits for the delay given by the battle logic. It then spawns an effect prefab
 * under mEffNode and re-parents it to the shared global effect layer. The class also serves as a
 * rune drop target: OnDragBegan_KRune enables the drop view only for rune scopes that fit this
 * character, and OnDrop sends the use request to FightSvc.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System;
using System.Collections.Generic;
using Acme.Svc;
using Acme.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using TalreRia;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;

public class ChaViewScript : ElemBaseViewScript
{
    /// <summary>
    /// 最外层节点，主要用它来做进场动画
    /// </summary>
    [SerializeField]
    protected GameObject mRoot;

    /// <summary>
    /// 卡牌背景的正方形图
    /// </summary>
    [SerializeField]
    protected Image mImg_Bg;

    /// <summary>
    /// 最外层节点的动画播放机
    /// </summary>
    [SerializeField]
    protected Animator mRootAnimator;

    /// <summary>
    /// 头像
    /// </summary>
    [SerializeField]
    protected Image mImg_Head;

    /// <summary>
    /// 我所附带的羁绊列表视图
    /// </summary>
    [SerializeField]
    protected ChaCabalaListViewScript mChaCabalaListView;

    /// <summary>
    /// 生命值
    /// </summary>
    [SerializeField]
    protected RectTransform mImg_HpProg;

    /// <summary>
    /// 伤害值列表
    /// </summary>
    [SerializeField]
    protected ChaAttListViewScript mChaAttListView;

    /// <summary>
    /// 特效节点
    /// </summary>
    [SerializeField]
    protected RectTransform mEffNode;

    /// <summary>
    /// 冷却条
    /// </summary>
    [SerializeField]
    protected ChaCDViewScript mChaCDView;

    /// <summary>
    /// Shown by RefreshUI only while the bound character's SacrificeTime is above zero.
    /// </summary>
    [SerializeField]
    protected Image mImg_Sacrifice = null;

    /// <summary>
    /// 控制拖释放支持框的开关
    /// </summary>
    [SerializeField]
    private DropViewScript mDropView = null;

    /// <summary>
    /// 种族图
    /// </summary>
    [SerializeField]
    protected Image mImg_RaceFrame;

    /// <summary>
    /// 种族图
    /// </summary>
    [SerializeField]
    protected Image mImg_Race;

    /// <summary>
    /// 遮罩节点
    /// </summary>
    [SerializeField]
    protected Image mMaskNode;

    /// <summary>
    /// RefreshUI hides this level background every time it runs.
    /// </summary>
    [SerializeField]
    protected Image mImg_LvBg;

    /// <summary>
    /// 等级标签
    /// </summary>
    [SerializeField]
    protected Text mLbl_Lv;

    /***************** 预制件 ******************/

    [SerializeField]
    protected Eff_AttEffScript mPrefab_Eff_Sword;

    [SerializeField]
    protected Eff_AttEffScript mPrefab_Eff_Bow;

    [SerializeField]
    protected Eff_AttEffScript mPrefab_Eff_Magic;

    [SerializeField]
    protected Eff_RdAttEffScript mPrefab_Eff_Rd;

    /// <summary>
    /// Spawned for every HP change, heals included, with the signed change passed to its SetData.
    /// </summary>
    [SerializeField]
    protected Eff_BeHurtScript mPrefab_Eff_BeHurt;

    /// <summary>
    /// The sword, magic, bow and Rd hit prefabs are picked in RunEff_BeAtt by the tag string of the
    /// HP change.
    /// </summary>
    [SerializeField]
    protected Eff_BaseScript mPrefab_Eff_BeAtt4Sword;

    [SerializeField]
    protected Eff_BaseScript mPrefab_Eff_BeAtt4Magic;

    [SerializeField]
    protected Eff_BaseScript mPrefab_Eff_BeAtt4Bow;

    [SerializeField]
    protected Eff_BaseScript mPrefab_Eff_BeAtt4Rd;

    /// <summary>
    /// Used for any damage tag that starts with "KingCabala_".
    /// </summary>
    [SerializeField]
    protected Eff_BaseScript mPrefab_Eff_BeAtt4CommonCaba;

    [SerializeField]
    protected Eff_BaseScript mPrefab_Eff_Cure;

    /// <summary>
    /// Played in addition to the number effect when the tag equals the ChaCabala_TianLei type name.
    /// </summary>
    [SerializeField]
    protected Eff_BaseScript mPrefab_Eff_TianLei;

    [SerializeField]
    protected Eff_CabaTriggerScript mPrefab_Eff_CabaTrigger;

    [SerializeField]
    protected Eff_JingHuaScript mPrefab_Eff_JingHua;

    /// <summary>
    /// A plain GameObject rather than an effect script, so Delay_Die casts the instantiated copy
    /// with "as GameObject".
    /// </summary>
    [SerializeField]
    protected GameObject mPrefab_Eff_ChaDie;

    /**************** 组件 ********************/

    /// <summary>
    /// 全局特效层；全局特效层的位置在战斗页中不断变化
    /// </summary>
    protected RectTransform mGlobalEffNode;

    /// <summary>
    /// 所属的格子视图
    /// </summary>
    private ChaSlotViewScript mSlot;

    /// <summary>
    /// Assigned from outside. OnCha_Die and OnCha_ChaPosChanged compare Slot.Pos with the
    /// character, so it must be set before those events fire.
    /// </summary>
    public ChaSlotViewScript Slot
    {
        get
        {
            return mSlot;
        }
        set
        {
            mSlot = value;
        }
    }

    public Image MaskNode
    {
        get
        {
            return mMaskNode;
        }
    }

    /**************** 方法 ********************/

    protected override void Start()
    {
        base.Start();
        // The drop view gets OnDrop as its callback and starts hidden, so drops reach this
        // character only after a rune drag turns it on.
        mDropView.SetDropCb(OnDrop);
        mDropView.gameObject.SetActive(false);
    }

    /// <summary>
    /// 将卡牌数据设置到界面上
    /// </summary>
    /// <param name="cha"></param>
    public void SetData(ChaEntity cha)
    {
        // 我所承载的数据
        base.SetData(cha);

        // 全局特效层
        mGlobalEffNode = BattlePageScript.Instance.GlobalEffectLayer;

        // 冷却视图
        mChaCDView.SetData(cha);

        // 羁绊列表
        mChaCabalaListView.gameObject.SetActive(true);

        // 留意：订阅与解订阅 要一一起对
        cha.HpChangedEvent += OnCha_HpChanged;
        // Each handler added here has a matching removal in OnDestroy; a handler left behind would
        // keep reaching this view after it is destroyed.
        cha.ChaAttEvent += OnCha_ChaAtt;
        cha.DieEvent += OnCha_Die;
        cha.TriggerCabalaEvent += OnCha_TriggerCabala;
        cha.CabalaChangedEvent += OnCha_CabalaChanged;
        cha.ClearDebuffCabalasEvent += OnCha_ClearDebuffCabalas;
        cha.ChaPosChangedEvent += OnCha_ChaPosChanged;

        cha.ChaSacrificingEvent += OnCha_ChaSacrificing;

        // Runs last because RefreshUI reads the entity back through GetElem, which needs
        // base.SetData to have stored it.
        RefreshUI();
    }

    protected override void OnDestroy()
    {
        // When GetElem returns null, the unsubscription block is skipped.
        ChaEntity cha = GetElem<ChaEntity>();

        if (null != cha)
        {
            // 留意：订阅与解订阅 要一一起对
            cha.HpChangedEvent -= OnCha_HpChanged;
            cha.ChaAttEvent -= OnCha_ChaAtt;
            cha.DieEvent -= OnCha_Die;
            cha.TriggerCabalaEvent -= OnCha_TriggerCabala;
            cha.CabalaChangedEvent -= OnCha_CabalaChanged;
            cha.ClearDebuffCabalasEvent -= OnCha_ClearDebuffCabalas;
            cha.ChaPosChangedEvent -= OnCha_ChaPosChanged;

            cha.ChaSacrificingEvent -= OnCha_ChaSacrificing;
        }

        // The base teardown runs only after the handlers are detached from the entity.
        base.OnDestroy();
    }

    public override void RefreshUI()
    {
        ChaEntity cha = GetElem<ChaEntity>();

        // The display data is reached through a chain: entity, then MonsterCard, then its
        // MonsterCardItemEntity and CardItemInfo, plus the card's level info.
        MonsterCardEntity card = cha.MonsterCard;

        MonsterCardItemEntity item = card.CardItem as MonsterCardItemEntity;
        CardItemInfo cardInfo = item.GetItemInfo<CardItemInfo>();

        MonsterCardLvInfo cardLvInfo = card.LvInfo;

        // 卡牌背景图
        mImg_Bg.sprite = ResourcesSvc.Instance.GetImg_CardBg(cardInfo);

        // 卡牌头像
        mImg_Head.sprite = ResourcesSvc.Instance.GetImg_Card(cardInfo);

        // A king owned by any summoner other than the game's SelfSummoner has its portrait
        // replaced by a fixed sprite looked up by name.
        if (cha.IsKing() && cha.Summoner != cha.Summoner.Game.SelfSummoner)
        {
            mImg_Head.sprite = ResourcesSvc.Instance.GetImg_Card("card_Ta1_2");
        }

        // 羁绊列表
        mChaCabalaListView.SetData(cha);

        // 生命值
        StartCoroutine(RefreshUI_Hp(cha.Hp, cha.MaxHp));

        // 伤害信息列表
        mChaAttListView.SetData(cha);

        // 献祭提示
        mImg_Sacrifice.gameObject.SetActive(cha.SacrificeTime > 0);

        // 种族图
        mImg_Race.sprite = ResourcesSvc.Instance.GetImg_CardRace(cardInfo);

        // 卡牌品质颜色
        mImg_RaceFrame.sprite = ResourcesSvc.Instance.GetImg_CardQualityFrame(cardInfo.Quality);

        // 卡牌等级
        mLbl_Lv.text = string.Format("{0}", cardLvInfo.Level);
        // The level text is still written, but its background image is switched off.
        mImg_LvBg.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets the HP bar width on a 0–100 scale and keeps its height. With delaySecs 0 there is no
    /// yield, so the width changes during the StartCoroutine call itself.
    /// </summary>
    protected IEnumerator RefreshUI_Hp(int hp, int maxHp, float delaySecs = 0)
    {
        if (delaySecs > 0)
        {
            yield return new WaitForSeconds(delaySecs);
        }

        // The multiplication is done in float and then truncated. Example: hp 35 and maxHp 140
        // give 3500/140 = 25; hp 1 and maxHp 3 give 33.33, truncated to 33.
        int len = (int)((hp * 100f) / maxHp);
        mImg_HpProg.sizeDelta = new Vector2(len, mImg_HpProg.sizeDelta.y);
    }

    /// <summary>
    /// worldPositionStays is true, so the effect keeps its place on screen while leaving this
    /// view's hierarchy. Unity destroys children along with their parent, so effects moved here are
    /// not destroyed with this view.
    /// </summary>
    protected void MoveEffectToGlobalEffLayer(Transform eff)
    {
        eff.SetParent(mGlobalEffNode, true);
    }

    /// <summary>
    /// The sign of offval picks the effects. A negative value, such as -12, plays the hit and
    /// damage-number effects; zero or positive plays the cure path. The same delaySecs goes to the
    /// bar and to the effects so they appear together.
    /// </summary>
    protected void OnCha_HpChanged(ChaEntity cha, int offval, string tag, float delaySecs)
    {
        StartCoroutine(RefreshUI_Hp(cha.Hp, cha.MaxHp, delaySecs));

        if (offval < 0)
        {
            StartCoroutine(RunEff_BeAtt(offval, tag, delaySecs));
            StartCoroutine(RunEff_BeHurt(offval, tag, delaySecs));
        }
        else
        {
            StartCoroutine(RunEff_BeCure(offval, tag, delaySecs));
        }
    }

    /// <summary>
    /// Always spawns the number effect. It can first add the TianLei effect when the tag names that
    /// bond.
    /// </summary>
    protected IEnumerator RunEff_BeHurt(int offval, string tag, float delaySecs)
    {
        if (delaySecs > 0)
        {
            yield return new WaitForSeconds(delaySecs);
        }

        if (tag == typeof(ChaCabala_TianLei).Name)
        {
            Eff_BaseScript eff_tianlei = Instantiate(mPrefab_Eff_TianLei);
            // The effect is first placed locally under mEffNode and then re-parented with its
            // world position kept. It therefore starts at this card's position and then lives on
            // the global layer.
            eff_tianlei.RectTrans.SetParent(mEffNode, false);
            MoveEffectToGlobalEffLayer(eff_tianlei.RectTrans);
        }

        {
            Eff_BeHurtScript eff_behurt = Instantiate(mPrefab_Eff_BeHurt);
            eff_behurt.SetData(offval, tag);
            eff_behurt.RectTrans.SetParent(mEffNode, false);
            // A random horizontal and upward offset places successive numbers at slightly
            // different positions.
            int x = RandomInstance.Rd.Next(-40, 40);
            int y = RandomInstance.Rd.Next(0, 60);
            eff_behurt.RectTrans.localPosition = new Vector3(x, y, 0);
            MoveEffectToGlobalEffLayer(eff_behurt.RectTrans);
        }
    }

    /// <summary>
    /// Matches the tag against the literal strings "AttackType.Sword", "AttackType.Magic",
    /// "AttackType.Bow" and "AttackType.Rd" to pick a hit effect. Unmatched tags spawn nothing, but
    /// the hit animation still plays.
    /// </summary>
    protected IEnumerator RunEff_BeAtt(int offval, string tag, float delaySecs)
    {
        if (delaySecs > 0)
        {
            yield return new WaitForSeconds(delaySecs);
        }

        Eff_BaseScript eff_beAtt = null;
        bool rdPos = true;
        switch (tag)
        {
            case "AttackType.Sword":
                {
                    eff_beAtt = Instantiate(mPrefab_Eff_BeAtt4Sword);
                }
                break;
            case "AttackType.Magic":
                {
                    eff_beAtt = Instantiate(mPrefab_Eff_BeAtt4Magic);
                }
                break;
            case "AttackType.Bow":
                {
                    eff_beAtt = Instantiate(mPrefab_Eff_BeAtt4Bow);
                }
                break;
            case "AttackType.Rd":
                {
                    eff_beAtt = Instantiate(mPrefab_Eff_BeAtt4Rd);
                    // The Rd hit effect sits exactly on the effect node's origin instead of a
                    // random offset.
                    rdPos = false;
                }
                break;
            default:
                {
                    // A tag equal to the BeAttByMoFaJianSheOp type name reuses the magic hit
                    // prefab.
                    if(tag == typeof(BeAttByMoFaJianSheOp).Name) // 这个是魔法召唤体的蓄力，我让它由魔法力控制
                    {
                        eff_beAtt = Instantiate(mPrefab_Eff_BeAtt4Magic);
                    }
                    else if(tag.StartsWith("KingCabala_")) // 一些王的效果，有伤的羁绊
                    {
                        eff_beAtt = Instantiate(mPrefab_Eff_BeAtt4CommonCaba);
                    }
                }
                break;
        }

        if (null != eff_beAtt)
        {
            eff_beAtt.SetData();
            eff_beAtt.RectTrans.SetParent(mEffNode, false);
            int x = 0, y = 0;
            if (rdPos)
            {
                x = RandomInstance.Rd.Next(-10, 10);
                y = RandomInstance.Rd.Next(10, 20);
            }
            eff_beAtt.RectTrans.localPosition = new Vector3(x, y, 0);
            MoveEffectToGlobalEffLayer(eff_beAtt.RectTrans);
        }

        // Runs whether or not an effect was spawned, so every damage event shakes the card.
        TriggerAnim_BeAtt(0);
    }

    /// <summary>
    /// Heals show the same floating number as damage, through RunEff_BeHurt, followed by the cure
    /// effect.
    /// </summary>
    protected IEnumerator RunEff_BeCure(int offval, string tag, float delaySecs)
    {
        if (delaySecs > 0)
        {
            yield return new WaitForSeconds(delaySecs);
        }

        // 数字飘出来的时间，这个很重要，因为如果是飘出来后还没来得及加载特效，飘数字就先消失了
        yield return RunEff_BeHurt(offval, tag, 0);

        Eff_BaseScript eff_becure = null;
        bool rdPos = true;
        // rdPos is never cleared here, so the cure effect always gets a small random offset.
        eff_becure = Instantiate(mPrefab_Eff_Cure);
        if (null != eff_becure)
        {
            eff_becure.SetData();
            eff_becure.RectTrans.SetParent(mEffNode, false);
            int x = 0, y = 0;
            if (rdPos)
            {
                x = RandomInstance.Rd.Next(-10, 10);
                y = RandomInstance.Rd.Next(10, 20);
            }
            eff_becure.RectTrans.localPosition = new Vector3(x, y, 0);
            MoveEffectToGlobalEffLayer(eff_becure.RectTrans);
        }
    }

    protected void RunEff()
    {
        
    }

    /// <summary>
    /// Starts the attack animation, then launches a projectile of the attack type toward the
    /// target's view, looked up in the global battle field. If no view is found for the target, the
    /// projectile is created but not launched.
    /// </summary>
    protected void OnCha_ChaAtt(Ctx_Att ctx)
    {
        TriggerAnim_Att(0);

        switch (ctx.AttType)
        {
            case AttackType.Sword:
                {
                    Eff_AttEffScript eff_att = Instantiate(mPrefab_Eff_Sword);
                    eff_att.RectTrans.SetParent(mEffNode, false);
                    ChaViewScript cha_beAtter = BattlePageScript.Instance.GlobalBattleField.GetChaView(ctx.BeAtter);
                    if (cha_beAtter != null)
                    {
                        eff_att.SetData(cha_beAtter.RectTrans);

                        Vector3 endPos = cha_beAtter.RectTrans.position;
                        MoveEffectToGlobalEffLayer(eff_att.RectTrans);
                        // iTween moves the effect linearly to the target's world position in 0.5
                        // s. On arrival, "oncomplete" sends the DestroySelf message to the effect
                        // object.
                        iTween.MoveTo(eff_att.gameObject, iTween.Hash("position", endPos, "easetype",
                            iTween.EaseType.linear, "time", 0.5f, "oncomplete", "DestroySelf"));
                    }
                }
                break;
            case AttackType.Bow:
                {
                    Eff_AttEffScript eff_att = Instantiate(mPrefab_Eff_Bow);
                    eff_att.RectTrans.SetParent(mEffNode, false);
                    ChaViewScript cha_beAtter = BattlePageScript.Instance.GlobalBattleField.GetChaView(ctx.BeAtter);
                    if (cha_beAtter != null)
                    {
                        eff_att.SetData(cha_beAtter.RectTrans);

                        Vector3 endPos = cha_beAtter.RectTrans.position;
                        MoveEffectToGlobalEffLayer(eff_att.RectTrans);
                        iTween.MoveTo(eff_att.gameObject, iTween.Hash("position", endPos, "easetype",
                            iTween.EaseType.linear, "time", 0.5f, "oncomplete", "DestroySelf"));
                    }
                }
                break;
            case AttackType.Magic:
                {
                    Eff_AttEffScript eff_att = Instantiate(mPrefab_Eff_Magic);
                    eff_att.RectTrans.SetParent(mEffNode, false);
                    ChaViewScript cha_beAtter = BattlePageScript.Instance.GlobalBattleField.GetChaView(ctx.BeAtter);
                    if (cha_beAtter != null)
                    {
                        eff_att.SetData(cha_beAtter.RectTrans);

                        Vector3 endPos = cha_beAtter.RectTrans.position;
                        MoveEffectToGlobalEffLayer(eff_att.RectTrans);
                        iTween.MoveTo(eff_att.gameObject, iTween.Hash("position", endPos, "easetype",
                            iTween.EaseType.linear, "time", 0.5f, "oncomplete", "DestroySelf"));
                    }
                }
                break;
            // The Rd effect is not tweened here. It moves to the global layer before its SetData
            // receives the target transform.
            case AttackType.Rd:
                {
                    Eff_RdAttEffScript eff_att = Instantiate(mPrefab_Eff_Rd);
                    eff_att.RectTrans.SetParent(mEffNode, false);
                    ChaViewScript cha_beAtter = BattlePageScript.Instance.GlobalBattleField.GetChaView(ctx.BeAtter);
                    if (cha_beAtter != null)
                    {
                        MoveEffectToGlobalEffLayer(eff_att.RectTrans);
                        eff_att.SetData(cha_beAtter.RectTrans);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Does nothing when the slot position is 22. Otherwise it frees the slot, hides its
    /// change-position icon and lets Delay_Die remove the view later.
    /// </summary>
    protected virtual void OnCha_Die(ChaEntity cha)
    {
        if (Slot.Pos != 22)
        {
            Slot.RemoveElemView(false);
            Slot.SetChangePosIconVisible(false, Color.white);

            StartCoroutine(Delay_Die());
        }
    }

    /// <summary>
    /// Waits 1 s, spawns the death effect on the global layer, waits 0.2 s more and destroys the
    /// view, 1.2 s after death in total.
    /// </summary>
    private IEnumerator Delay_Die()
    {
        yield return new WaitForSeconds(1);

        {
            GameObject go = Instantiate(mPrefab_Eff_ChaDie) as GameObject;
            go.transform.SetParent(mEffNode, false);
            MoveEffectToGlobalEffLayer(go.transform);
        }

        yield return new WaitForSeconds(0.2f);

        DestroySelf();
    }

    /// <summary>
    /// Enforces a minimum delay of 0.5 s for bond-trigger effects on characters younger than 0.5 s.
    /// Age is the game's speed time minus BornTime, converted to seconds. Example: delay 0.1 and
    /// age 0.3 s give 0.5 s; delay 0.1 and age 2 s keep 0.1 s; delays of 0.5 or more are unchanged.
    /// </summary>
    protected virtual void OnCha_TriggerCabala(ChaCabalaBase chaCaba, float delay)
    {
        var cha = GetElem<ChaEntity>();

        float limitDelay = 0.5f;
        if (delay < limitDelay)
        {
            float _curDelay = ChaCabala_Speed.GetSecondsFromSpeedTime(Singleton<FightSvc>.Instance.Game.GSpeedTime - cha.BornTime);
            if (_curDelay < limitDelay)
            {
                delay = limitDelay;
            }
        }

        StartCoroutine(Delay_TriggerCabala(chaCaba, delay));
    }

    /// <summary>
    /// Unlike the other effects, the trigger effect stays under mEffNode and is not moved to the
    /// global layer.
    /// </summary>
    protected IEnumerator Delay_TriggerCabala(ChaCabalaBase chaCaba, float delaySecs)
    {
        if (delaySecs > 0)
        {
            yield return new WaitForSeconds(delaySecs);
        }

        Eff_CabaTriggerScript effCabaTrigger = Instantiate(mPrefab_Eff_CabaTrigger);
        effCabaTrigger.RectTrans.SetParent(mEffNode, false);
        effCabaTrigger.SetData(chaCaba);
    }

    private void OnCha_CabalaChanged(ChaEntity cha, ChaCabalaBase newCaba)
    {
        // The list is refreshed first so that a display view exists for the new bond before it is
        // looked up. A null newCaba only refreshes the list.
        mChaCabalaListView.RefreshUI();

        if (newCaba != null)
        {
            ChaCabalaDispViewScript effCaba = mChaCabalaListView.GetCabaDispView(newCaba);
            if (effCaba != null)
            {
                effCaba.RunAnim_Gain();
            }
        }
    }

    private void OnCha_ClearDebuffCabalas()
    {
        
    }

    /// <summary>
    /// Acts only when the entity's position no longer matches the slot holding this view. For a
    /// non-passive change the old slot releases the view first. The view is then placed in the slot
    /// for the new position on its summoner's battle field and snapped to that slot's origin.
    /// </summary>
    private void OnCha_ChaPosChanged(bool isPassive)
    {
        ChaEntity cha = GetElem<ChaEntity>();
        if ((int)cha.ChaPos != Slot.Pos)
        {
            if (!isPassive)
            {
                Slot.RemoveElemView(false);
            }

            // 把卡牌挪到新格子
            BattleFieldBaseScript otherField = BattlePageScript.Instance.GetBattleField(cha.Summoner);
            ChaSlotViewScript otherSlot = otherField.GetSlot(cha.ChaPos);
            otherSlot.SetElemView(this, true);
            otherSlot.ResetElemViewPos();
        }
    }

    private void OnCha_ChaSacrificing()
    {
        
    }

    /// <summary>
    /// Only an active drop view receives drops, so this switch decides whether the character
    /// accepts the rune being dragged.
    /// </summary>
    public void SetIsSupportDrop(bool isSupport)
    {
        mDropView.gameObject.SetActive(isSupport);
    }

    /// <summary>
    /// The dragged object must carry a KRuneSlotViewScript. If that slot no longer holds a rune
    /// view, the drop is ignored.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        KRuneSlotViewScript slot = eventData.pointerDrag.GetComponent<KRuneSlotViewScript>();

        KRuneViewScript kruneView = slot.GetElemView<KRuneViewScript>();

        if (null == kruneView)
        {
            return;
        }

        KRuneEntity krune = kruneView.GetElem<KRuneEntity>();

        // Marks the slot as waiting for the server, so its OnEndDrag does not snap the rune back.
        // The request targets this character's Id.
        slot.IsComunicateToServer = true;

        var cha = GetElem<ChaEntity>();
        Singleton<FightSvc>.Instance.ReqUseRune(krune.CabaId, cha.Id);
    }

    /// <summary>
    /// Hand-card drags never target a character through this drop view.
    /// </summary>
    public void OnDragBegan_HandCard(CardBaseEntity card)
    {
        SetIsSupportDrop(false);
    }

    public void OnDragEnded_HandCard()
    {
        SetIsSupportDrop(false);
    }

    /// <summary>
    /// Decides whether this character accepts the rune. For a character of the local summoner, the
    /// Self and generic IncKing scopes always accept, and the NotIncKing scopes accept only
    /// non-kings. For other characters the Opp and generic scopes follow the same rule. Example: a
    /// ChaNotIncKing rune over an enemy king is refused.
    /// </summary>
    public void OnDragBegan_KRune(KRuneEntity krune)
    {
        var cha = GetElem<ChaEntity>();
        var opponentSummoner = cha.Summoner;
        var isSelf = opponentSummoner == opponentSummoner.Game.SelfSummoner;

        if (isSelf)
        {
            switch (krune.Info.UseScope)
            {
                case E_RuneUseScope.RuneUseType_SelfChaIncKing:
                case E_RuneUseScope.RuneUseType_ChaIncKing:
                    SetIsSupportDrop(true);
                    break;
                case E_RuneUseScope.RuneUseType_SelfChaNotIncKing:
                case E_RuneUseScope.RuneUseType_ChaNotIncKing:
                    SetIsSupportDrop(!cha.IsKing());
                    break;
                default:
                    SetIsSupportDrop(false);
                    break;
            }
        }
        else
        {
            switch (krune.Info.UseScope)
            {
                case E_RuneUseScope.RuneUseType_OppChaIncKing:
                case E_RuneUseScope.RuneUseType_ChaIncKing:
                    SetIsSupportDrop(true);
                    break;
                case E_RuneUseScope.RuneUseType_OppChaNotIncKing:
                case E_RuneUseScope.RuneUseType_ChaNotIncKing:
                    SetIsSupportDrop(!cha.IsKing());
                    break;
                default:
                    SetIsSupportDrop(false);
                    break;
            }
        }
    }

    public void OnDragEnded_KRune()
    {
        SetIsSupportDrop(false);
    }

    public void TriggerAnim_Disp(float delaySecs = 0f)
    {
        StartCoroutine(DelayTriggerAnin("trigger_disp", delaySecs));
    }

    public void TriggerAnim_BeAtt(float delaySecs)
    {
        StartCoroutine(DelayTriggerAnin("trigger_beatt", delaySecs));
    }

    public void TriggerAnim_Att(float delaySecs)
    {
        string triggerName = "trigger_att";
        var cha = GetElem<ChaEntity>();
        // Characters of the other summoner use a separate attack trigger.
        if (!cha.Summoner.IsSelfSummoner)
        {
            triggerName = "trigger_att4opp";
        }

        StartCoroutine(DelayTriggerAnin(triggerName, delaySecs));
    }

    /// <summary>
    /// Delays of 0.01 s or less skip the wait, so the trigger is set during the StartCoroutine
    /// call.
    /// </summary>
    public IEnumerator DelayTriggerAnin(string triggerName, float delaySecs)
    {
        if (delaySecs > 0.01f)
        {
            yield return new WaitForSeconds(delaySecs);
        }

        mRootAnimator.SetTrigger(triggerName);
    }
}
