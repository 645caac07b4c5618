/*
 * Runs one character slot on the player's battlefield, which can be a drop target and a drag
 * source. SetData picks attack icons by slot position. The OnDragBegan_, OnDrag_ and OnDragEnded_
 * handlers, called by method name, switch the highlight images and the drop view on and off.
 * OnDrop turns a released hand card into a summon request when the slot is empty, or a sacrifice
 * request when it is filled. A released character slot becomes a swap selection. Dragging from
 * this slot shows the battle page's shared arrow and broadcasts "OnDragBegan_Cha", "OnDrag_Cha"
 * and "OnDragEnded_Cha" to the whole battlefield, this slot included.
 */
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Svc;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChaSlotViewScript : DragSlotViewScript<ChaSlotViewScript, ChaViewScript>
{
    [SerializeField]
    private Image mImg_FirstAtt;
    [SerializeField]
    private Image mImg_LightFirstAtt;
    [SerializeField]
    private Image mImg_SecondAtt;
    [SerializeField]
    private Image mImg_LightSecondAtt;
    [SerializeField]
    private RectTransform mAttNode;
    [SerializeField]
    private DropViewScript mDropView;
    [SerializeField]
    private Image mImg_Light;
    [SerializeField]
    private Image mImg_ChangePos;
    [SerializeField]
    private Text mLbl_50Percent;

    /// <summary>
    /// Highlight tints used while a drag hovers over this slot: white for summoning into an empty
    /// slot, red for sacrificing onto a filled one. Green is for moving a character, and red is for
    /// dropping onto B_C.
    /// </summary>
    private Color tmpColor_OnDrag_HandCard_DragIn = Singleton<ResourcesSvc>.Instance.HexToColor("FFFFFFFF");
    private Color tmpColor_OnDrag_HandCard_DragIn4Sacrifice = Singleton<ResourcesSvc>.Instance.HexToColor("FF0000FF");
    private Color tmpColor_OnDrag_Cha_DragIn = Singleton<ResourcesSvc>.Instance.HexToColor("77FF72FF");
    private Color tmpColor_OnDrag_Cha_DragIn4King = Singleton<ResourcesSvc>.Instance.HexToColor("FF0000FF");

    protected override void Start()
    {
        base.Start();

        // Both overlays start hidden, and drop callbacks are routed from the child drop view into
        // OnDrop.
        mImg_Light.gameObject.SetActive(false);
        mImg_ChangePos.gameObject.SetActive(false);
        mDropView.SetDropCb(OnDrop);
    }

    public override void SetData(int pos, ChaViewScript elemView, System.Action<ChaSlotViewScript> clickedCb)
    {
        base.SetData(pos, elemView, clickedCb);

        // Pos is read as an EChaPos to choose the two attack icons. The base and light copies get
        // the same sprite, so each highlight lines up with its icon.
        switch ((EChaPos)Pos) 
        {
            case EChaPos.F_L: 
                mImg_FirstAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_sword");
                mImg_LightFirstAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_sword");
                mImg_SecondAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_bow");
                mImg_LightSecondAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_bow");
                // Mirrors the bow icon horizontally in F_L. F_R resets the scale to 1 so a slot
                // that gets set up again does not stay mirrored.
                mImg_SecondAtt.rectTransform.localScale = new Vector3(-1, 1, 1);
                mLbl_50Percent.gameObject.SetActive(false);
                break;

            case EChaPos.F_R: 
                mImg_SecondAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_bow");
                mImg_LightSecondAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_bow");
                mImg_FirstAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_sword");
                mImg_LightFirstAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_sword");
                mImg_SecondAtt.rectTransform.localScale = new Vector3(1, 1, 1);
                mLbl_50Percent.gameObject.SetActive(false);
                break;

            case EChaPos.F_C: 
                mImg_FirstAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_sword");
                mImg_LightFirstAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_sword");
                mImg_SecondAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_magic");
                mImg_LightSecondAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_magic");
                mLbl_50Percent.gameObject.SetActive(false);
                break;

            case EChaPos.B_L:
            case EChaPos.B_R: 
                mImg_FirstAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_magic");
                mImg_LightFirstAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_magic");
                mImg_SecondAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_bow");
                mImg_LightSecondAtt.sprite = Singleton<ResourcesSvc>.Instance.GetImg("Icon_Att/icon_att_bow");
                // Back side slots show the bow as a small icon turned 45 degrees, with the 50%
                // label shown.
                mImg_SecondAtt.rectTransform.localScale = new Vector3(0.4f, 0.4f, 1.0f);
                mImg_SecondAtt.rectTransform.localRotation = Quaternion.AngleAxis(-45, new Vector3(0, 0, 1));
                mLbl_50Percent.gameObject.SetActive(true);
                break;

            case EChaPos.B_C: 
                // B_C shows no attack icons at all.
                mImg_FirstAtt.gameObject.SetActive(false);
                mImg_LightFirstAtt.gameObject.SetActive(false);
                mImg_SecondAtt.gameObject.SetActive(false);
                mImg_LightSecondAtt.gameObject.SetActive(false);
                mLbl_50Percent.gameObject.SetActive(false);
                break;

            default: break;
        }

        // Highlights stay off until a hand card drag starts in OnDragBegan_HandCard.
        mImg_LightFirstAtt.gameObject.SetActive(false);
        mImg_LightSecondAtt.gameObject.SetActive(false);
    }

    public override void SetElemView(ChaViewScript elemView, bool worldPositionStays = false)
    {
        base.SetElemView(elemView, worldPositionStays);

        if (null != elemView) 
        {
            // Gives the character view a link back to its slot. A null element just clears the
            // slot in the base class.
            elemView.Slot = this;
        }
    }

    public void SetRevAttNode(bool isRev)
    {
        Vector3 mAttNode_scale = mAttNode.localScale;
        // Taking the absolute value first makes repeat calls safe. Calling with true twice still
        // leaves y negative once, and calling with false always makes it positive again.
        mAttNode_scale.y = Mathf.Abs(mAttNode_scale.y);

        Vector3 mLbl_50Percent_scale = mLbl_50Percent.rectTransform.localScale;
        mLbl_50Percent_scale.y = Mathf.Abs(mLbl_50Percent_scale.y);

        if (isRev)
        {
            mAttNode_scale.y *= -1;
            mLbl_50Percent_scale.y *= -1;
        }

        mAttNode.localScale = mAttNode_scale;
        mLbl_50Percent.rectTransform.localScale = mLbl_50Percent_scale;
    }

    public void SetLightVisible(bool isVisi, Color color)
    {
        mImg_Light.gameObject.SetActive(isVisi);

        if (isVisi)
        {
            mImg_Light.color = color;
        }
    }

    public void SetChangePosIconVisible(bool isVisi, Color color)
    {
        SetLightVisible(isVisi, color);
    }

    public void SetIsSupportDrop(bool isSupport)
    {
        mDropView.gameObject.SetActive(isSupport);
    }

    /// <summary>
    /// Works out what was dropped from the component on the dragged object: a hand card slot or
    /// another character slot. Anything else is ignored.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        HandCardSlotViewScript sourceHandCardSlot = eventData.pointerDrag.GetComponent<HandCardSlotViewScript>();
        if (null != sourceHandCardSlot)
        {
            HandCardViewScript sourceHandCardView = sourceHandCardSlot.GetElemView<HandCardViewScript>();
            if (null == sourceHandCardView)
            {
                return;
            }

            CardBaseEntity sourceCard = sourceHandCardView.GetElem<CardBaseEntity>();
            ChaViewScript targetChaView = GetElemView();

            if (null == targetChaView)
            {
                // Refuses to summon when the card's fee is more than the summoner's FeeVal. For
                // example, FeeVal 3 with Fee 5 gives -2, so the drop is dropped.
                if ((Singleton<FightSvc>.Instance.Game.SelfSummoner.FeeVal - sourceCard.Info.Fee) < 0)
                {
                    return;
                }

                // The source slot is flagged before the request is sent, marking that the card's
                // outcome now depends on the server.
                sourceHandCardSlot.IsComunicateToServer = true;
                Singleton<FightSvc>.Instance.ReqUseMonsterCard(sourceCard.AutoId, Pos);
            }
            else
            {
                ChaEntity targetCha = targetChaView.GetElem<ChaEntity>();
                if (null == targetCha)
                {
                    return;
                }

                sourceHandCardSlot.IsComunicateToServer = true;
                Singleton<FightSvc>.Instance.ReqSacrificeCard(sourceCard.AutoId, targetCha.Id);
            }
        }
        else
        {
            ChaSlotViewScript sourceChaSlot = eventData.pointerDrag.GetComponent<ChaSlotViewScript>();
            if (null != sourceChaSlot && sourceChaSlot != this)
            {
                EChaPos targetPos = (EChaPos)Pos;
                // B_C always takes a character. The other positions take one only when the
                // summoner's CanTransfer allows it, the same test OnDragBegan_Cha uses to enable
                // the drop.
                if (targetPos == EChaPos.B_C || Singleton<FightSvc>.Instance.Game.SelfSummoner.CanTransfer())
                {
                    BattlePageScript.Instance.BattleField4Self.SelectSlotAB(sourceChaSlot, this);
                }
            }
        }
    }

    /// <summary>
    /// Lights the attack icons that a monster card's base cabalas match at this position. A card
    /// with the Rd cabala lights both icons at any position, even B_C, whose icons SetData hid.
    /// </summary>
    public void OnDragBegan_HandCard(CardBaseEntity card)
    {
        MonsterCardEntity monsterCard = card as MonsterCardEntity;
        if (null != monsterCard)
        {
            MonsterCardLvInfo monsterCardLvInfo = monsterCard.LvInfo;

            if (monsterCardLvInfo.BaseCabalaRefDict.ContainsKey(CertainCabalaId.Rd)) 
            {
                mImg_LightFirstAtt.gameObject.SetActive(true);
                mImg_LightSecondAtt.gameObject.SetActive(true);
            }
            else
            {
                switch ((EChaPos)Pos)
                {
                    case EChaPos.F_L:
                    case EChaPos.F_R: 
                        mImg_LightFirstAtt.gameObject.SetActive(monsterCardLvInfo.BaseCabalaRefDict.ContainsKey(CertainCabalaId.Sword));
                        mImg_LightSecondAtt.gameObject.SetActive(monsterCardLvInfo.BaseCabalaRefDict.ContainsKey(CertainCabalaId.Bow));
                        break;

                    case EChaPos.F_C: 
                        mImg_LightFirstAtt.gameObject.SetActive(monsterCardLvInfo.BaseCabalaRefDict.ContainsKey(CertainCabalaId.Sword));
                        mImg_LightSecondAtt.gameObject.SetActive(monsterCardLvInfo.BaseCabalaRefDict.ContainsKey(CertainCabalaId.Magic));
                        break;

                    case EChaPos.B_L:
                    case EChaPos.B_R: 
                        mImg_LightFirstAtt.gameObject.SetActive(monsterCardLvInfo.BaseCabalaRefDict.ContainsKey(CertainCabalaId.Magic));
                        mImg_LightSecondAtt.gameObject.SetActive(monsterCardLvInfo.BaseCabalaRefDict.ContainsKey(CertainCabalaId.Bow));
                        break;

                    case EChaPos.B_C: 
                        mImg_LightFirstAtt.gameObject.SetActive(false);
                        mImg_LightSecondAtt.gameObject.SetActive(false);
                        break;

                    default: break;
                }
            }
        }

        // The drop view is enabled for any hand card, not just monster cards.
        SetIsSupportDrop(true);
    }

    /// <summary>
    /// While a hand card is dragged, the light shows white over an empty slot (summon) and red over
    /// a filled one (sacrifice). When the pointer is outside the rect it turns transparent but
    /// stays active.
    /// </summary>
    public void OnDrag_HandCard(PointerEventData eventData)
    {
        ChaViewScript targetChaView = GetElemView();
        if (null == targetChaView)
        {
            Vector2 uiPos = GetUIPosByScreenPos(eventData.position);
            bool inScope = PosInRectScope(uiPos);
            if (inScope)
            {
                SetLightVisible(true, tmpColor_OnDrag_HandCard_DragIn);
            }
            else
            {
                SetLightVisible(true, Singleton<ResourcesSvc>.Instance.TransparencyColor);
            }
        }
        else
        {
            Vector2 uiPos = GetUIPosByScreenPos(eventData.position);
            bool inScope = PosInRectScope(uiPos);
            if (inScope)
            {
                SetLightVisible(true, tmpColor_OnDrag_HandCard_DragIn4Sacrifice);
            }
            else
            {
                SetLightVisible(true, Singleton<ResourcesSvc>.Instance.TransparencyColor);
            }
        }
    }

    public void OnDragEnded_HandCard()
    {
        SetIsSupportDrop(false);

        mImg_LightFirstAtt.gameObject.SetActive(false);
        mImg_LightSecondAtt.gameObject.SetActive(false);
        mImg_Light.gameObject.SetActive(false);
    }

    public void OnDragBegan_KRune(KRuneEntity krune)
    {
        // A KRune drag turns off dropping on character slots.
        SetIsSupportDrop(false);
    }

    public void OnDragEnded_KRune()
    {
    }

    public void OnDragBegan_Cha(ChaEntity cha)
    {
        EChaPos targetPos = (EChaPos)Pos;
        // Decides once, at drag start, whether this slot will light up and accept the drop. OnDrop
        // checks the same rule again.
        if (targetPos == EChaPos.B_C || Singleton<FightSvc>.Instance.Game.SelfSummoner.CanTransfer())
        {
            mImg_Light.gameObject.SetActive(true);
            SetIsSupportDrop(true);
        }
        else
        {
            mImg_Light.gameObject.SetActive(false);
            SetIsSupportDrop(false);
        }
    }

    public void OnDrag_Cha(PointerEventData eventData)
    {
        ChaSlotViewScript sourceChaSlot = eventData.pointerDrag.GetComponent<ChaSlotViewScript>();
        // The slot being dragged from keeps the light colour set in RaiseDragBeganEvent.
        if (this == sourceChaSlot)
        {
            return;
        }

        Vector2 uiPos = GetUIPosByScreenPos(eventData.position);
        bool inScope = PosInRectScope(uiPos);
        if (inScope)
        {
            // Inside the rect, B_C turns red. Other slots turn green only if a transfer is
            // allowed; otherwise their colour is left as it was.
            if (Pos == (int)EChaPos.B_C)
            {
                SetLightVisible(true, tmpColor_OnDrag_Cha_DragIn4King);
            }
            else if (Singleton<FightSvc>.Instance.Game.SelfSummoner.CanTransfer())
            {
                SetLightVisible(true, tmpColor_OnDrag_Cha_DragIn);
            }
        }
        else
        {
            SetLightVisible(true, Singleton<ResourcesSvc>.Instance.TransparencyColor);
        }
    }

    public void OnDragEnded_Cha()
    {
        SetIsSupportDrop(false);
        mImg_Light.gameObject.SetActive(false);
    }

    /// <summary>
    /// Fields for a character detail page. Dragging closes it through DestroyChaDetailPage.
    /// </summary>
    ChaDetailPageScript mChaDetailPage;
    bool tmpCanShowChaDetailPage = false;

    private void DestroyChaDetailPage()
    {
        // The flag is reset even when no page is open.
        tmpCanShowChaDetailPage = false;

        if (null != mChaDetailPage)
        {
            mChaDetailPage.OnBackPage();
        }
    }

    protected bool mIsCanBeginDrag = false;
    public bool IsCanBeginDrag
    {
        get { return mIsCanBeginDrag; }
        set { mIsCanBeginDrag = value; }
    }

    DynArrowScript tmpDynArrowView;

    public override void OnDrag(PointerEventData eventData)
    {
        // Any drag movement closes the detail page, even before the drag counts as started.
        DestroyChaDetailPage();

        if (!tmpIsBeganDrag)
        {
            return;
        }

        // Moves the shared arrow's tip to follow the pointer.
        DynArrowView.UpdateTargetPos(eventData);

        RaiseDragEvent(eventData);
    }

    protected override bool CanBeginDrag()
    {
        if (!base.CanBeginDrag())
        {
            return false;
        }

        // The base rules must pass, and dragging must also be enabled from outside through
        // IsCanBeginDrag.
        return mIsCanBeginDrag;
    }

    protected override void RaiseDragBeganEvent()
    {
        DynArrowView.gameObject.SetActive(true);

        // The arrow's start point is this slot's position converted to screen space.
        Vector2 srcScreenPos = GetScreenPosByWorldPos(RectTrans.position);
        DynArrowView.SetSrcPosByScreenPos(srcScreenPos);
        SetLightVisible(true, Singleton<ResourcesSvc>.Instance.HexToColor("DA2FFFFF"));

        ChaViewScript chaView = GetElemView<ChaViewScript>();
        // Drawn last among its siblings, so the slot renders on top of the others.
        RectTrans.SetAsLastSibling();
        ChaEntity cha = chaView.GetElem<ChaEntity>();
        // BroadcastMessage calls OnDragBegan_Cha on every component under the battlefield that has
        // it. With DontRequireReceiver, a missing receiver is not an error.
        BattlePageScript.Instance.BattleField4Self.BroadcastMessage("OnDragBegan_Cha", cha, SendMessageOptions.DontRequireReceiver);
    }

    protected override void RaiseDragEvent(PointerEventData eventData)
    {
        base.RaiseDragEvent(eventData);

        BattlePageScript.Instance.BattleField4Self.BroadcastMessage("OnDrag_Cha", eventData, SendMessageOptions.DontRequireReceiver);
    }

    protected override void RaiseDragEndedEvent()
    {
        // Only moves the arrow off screen; it stays active for the next drag.
        DynArrowView.MoveOutScreen();

        BattlePageScript.Instance.BattleField4Self.BroadcastMessage("OnDragEnded_Cha", SendMessageOptions.DontRequireReceiver);
    }

    DynArrowScript DynArrowView
    {
        get
        {
            // The battle page's arrow is looked up on first use and cached.
            if (null == tmpDynArrowView)
                tmpDynArrowView = BattlePageScript.Instance.DynArrowView;
            return tmpDynArrowView;
        }
    }

    public override void OnClicked()
    {
        // Counts as a click only when less than 0.4 seconds have passed since the pointer-down
        // time in mTime_OnPointerDown, so a longer press does not click.
        if (Time.time - mTime_OnPointerDown < 0.4)
        {
            base.OnClicked();
        }
    }
}
