/*
 * Shows one JJ_JJPlayerData entry in a list. SetData stores the data through the base element view
 * and redraws at once. RefreshUI reads it back with GetElem to set the head sprite from the
 * player's HeadId, the nickname and a status label.
 */
using Acme.Svc;
using Acme.Protoes;
using UnityEngine;
using UnityEngine.UI;

public partial class JJPlayerElemViewScript : ElemBaseViewScript
{
    #region Comp
    #region UI Node
    [SerializeField] private Image mImg_Head;
    [SerializeField] private Text mLbl_NickName;
    [SerializeField] private Text mLbl_Status;
    #endregion
    #endregion

    #region Event
    /// <summary>
    /// The data must not be null, because RefreshUI reads its CommonPlayer right away.
    /// </summary>
    public void SetData(JJ_JJPlayerData jjPlayer) {
        base.SetData(jjPlayer);

        RefreshUI();
    }

    /// <summary>
    /// An unlisted status leaves the previous label text as it was.
    /// </summary>
    public override void RefreshUI() {
        var jjPlayer = GetElem<JJ_JJPlayerData>();
        var player = jjPlayer.CommonPlayer;

        mImg_Head.sprite = ResourcesSvc.Instance.GetImg_PlayerHead(player.HeadId);
        mLbl_NickName.text = player.NickName;

        // Each status maps to a fixed label string in the code, not to text looked up by language
        // code.
        switch (jjPlayer.JJStatus) {
            case JJ_JJStatus.JJ_Absent:
                mLbl_Status.text = "缺席";
                break;
            case JJ_JJStatus.JJ_Fighting:
                mLbl_Status.text = "比赛中";
                break;
            case JJ_JJStatus.JJ_Lucky:
                mLbl_Status.text = "幸运轮空";
                break;
            case JJ_JJStatus.JJ_Out:
                mLbl_Status.text = "出局";
                break;
            case JJ_JJStatus.JJ_Victory:
                mLbl_Status.text = "胜利";
                break;
        }
    }
    #endregion
}
