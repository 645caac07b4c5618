/*
 * Shows one requirement badge made of an icon, a short label and a tooltip that appears only while
 * the pointer is pressed on it. Each public setter builds the tooltip text for one requirement
 * kind. For quality, race and skill it first looks up the row's name and icon in a config
 * collection. All setters then hand icon, label and tooltip to the shared SetData, which loads the
 * sprite and hides the tooltip again.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using UnityEngine.EventSystems;
using Acme.Server.Common;

public class CardCondiViewScript : TalreRia.CtlCompBaseScript, IPointerDownHandler, IPointerUpHandler
{
    #region unity inspector
    [SerializeField]
    Image mImg_Icon;
    [SerializeField]
    Text mLbl_Content;
    [SerializeField]
    Text mLbl_Tip;
    [SerializeField]
    GameObject mTipNode;
    #endregion

    /// <summary>
    /// Each SetDataBy method fills icon, short label and the tooltip text for one requirement kind.
    /// </summary>
    public void SetDataByLevel(int lv)
    {
        var str = string.Format("要求宠物等级达到{0}级", lv);

        // Level is the only kind with a visible label, the number itself; for example, lv 5 shows
        // "5" beside a fixed icon path.
        this.SetData("Icon/icon_exp", lv.ToString(), str);
    }


    public void SetDataByQuality(EQuality quality)
    {
        // The enum value is cast to int and used as the config row key; that row supplies both the
        // name for the tooltip and the icon path.
        var info = Singleton<QualityCfgCollection>.Instance.GetCfgRow((int)quality);

        var str = string.Format("要求宠物品质达到[{0}]", info.Name);

        // Quality, race and skill badges leave the label empty, so the name appears only in the
        // tooltip.
        this.SetData(info.Icon, string.Empty, str);
    }

    public void SetDataByRace(ERace race)
    {
        var info = Singleton<RaceCfgCollection>.Instance.GetCfgRow((int)race);

        var str = string.Format("要求宠物种族:[{0}]", info.Name);

        this.SetData(info.Icon, string.Empty, str);
    }

    public void SetDataBySkill(int skillId)
    {
        // Skill rows are keyed directly by the skill id, with no enum cast.
        var info = Singleton<CabalaCfgCollection>.Instance.GetCfgRow(skillId);

        var str = string.Format("要求宠物带技能:[{0}]", info.Name);

        this.SetData(info.Icon, string.Empty, str);
    }
    #region view update
    void SetData(string icon, string content, string tip)
    {
        // The icon string is a resource path that the resources service turns into a sprite.
        this.mImg_Icon.sprite = Singleton<Acme.Svc.ResourcesSvc>.Instance.GetImg(icon);
        this.mLbl_Content.text = content;
        this.mLbl_Tip.text = tip;
        // The tooltip starts hidden and shows only while the pointer is held down on the badge.
        this.mTipNode.SetActive(false);
    }
    #endregion
    #region unity event handler
    /// <summary>
    /// Press and release form a pair, so the tooltip is visible exactly while the pointer is held
    /// down.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        this.mTipNode.SetActive(true);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        this.mTipNode.SetActive(false);
    }
    #endregion
}
