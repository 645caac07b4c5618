/*
 * Shows one cabala entry's icon and plays its gain animation. SetData stores the entry, exposed
 * read-only through Caba, and sets the icon from caba.Info.Icon. RunAnim_Gain sets the Animator's
 * integer parameter "state" to 2, so an Animator must sit on the same object.
 */
using UnityEngine;
using Acme.Server.CardMagic.Fight.GameLogic;
using UnityEngine.UI;
using Acme.Svc;
using Acme.Server.Common;
using TalreRia;

public class ChaCabalaDispViewScript : CtlCompBaseScript
{
    #region - fields -
    [SerializeField]
    Image mImg_CabalaIcon;

    ChaCabalaBase mCaba;
    #endregion

    public ChaCabalaBase Caba
    {
        get { return mCaba; }
    }

    #region - public -
    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="caba"></param>
    public void SetData(ChaCabalaBase caba)
    {
        mCaba = caba;
        mImg_CabalaIcon.sprite = Singleton<ResourcesSvc>.Instance.GetImg_CabalaIcon(caba.Info.Icon);
    }

    /// <summary>
    /// 运行获得动画
    /// </summary>
    public void RunAnim_Gain()
    {
        var _Anim = GetComponent<Animator>();
        _Anim.SetInteger("state", 2);
    }
    #endregion
}
