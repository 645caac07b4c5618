/*
 * Acts as a field-wide drop zone for runes whose scope covers all targets. It is enabled only
 * while such a rune is dragged. A drop marks the source slot as waiting for the server and
 * requests the rune's use with target id 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TalreRia;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic;

public class GlobalDropAreaScript : CtlCompBaseScript
{
    [SerializeField]
    private DropViewScript mDropView = null;

    protected override void Start()
    {
        base.Start();

        mDropView.SetDropCb(OnDrop);
    }

    public void SetIsSupportDrop(bool isSupport)
    {
        mDropView.gameObject.SetActive(isSupport);
    }

    public void OnDrop(PointerEventData eventData)
    {
        KRuneSlotViewScript slot = eventData.pointerDrag.GetComponent<KRuneSlotViewScript>();

        KRuneViewScript kruneView = slot.GetElemView<KRuneViewScript>();

        if (null == kruneView)
        {
            return;
        }

        KRuneEntity krune = kruneView.GetElem<KRuneEntity>();

        slot.IsComunicateToServer = true;
        // Target 0 is sent in place of a character id, since the rune is not aimed at a single
        // unit.
        Singleton<FightSvc>.Instance.ReqUseRune(krune.CabaId, 0);
    }

    public void OnDragBegan_HandCard(CardBaseEntity card)
    {
        SetIsSupportDrop(false);
    }

    /// <summary>
    /// Only the All, SelfAll and OppAll scopes enable this area; every other scope disables it.
    /// </summary>
    public void OnDragBegan_KRune(KRuneEntity krune)
    {
        switch (krune.Info.UseScope)
        {
            case E_RuneUseScope.RuneUseType_All:
            case E_RuneUseScope.RuneUseType_SelfAll:
            case E_RuneUseScope.RuneUseType_OppAll:
                SetIsSupportDrop(true);
                break;
            default:
                SetIsSupportDrop(false);
                break;
        }
    }

    public void OnDragEnded_KRune()
    {
        SetIsSupportDrop(false);
    }
}
