/*
 * Fills one friend row from a FriendEntity. SetData hands the entity to the base class and then
 * calls RefreshUI, which reads it back and writes the player's head sprite, nickname, localized
 * status and cup count into the row's labels.
 */
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Friend row showing head, nickname, online status and cups.
/// </summary>
public class FriendElemViewScript : ElemBaseViewScript
{
    [SerializeField]
    Image mImg_Head;
    [SerializeField]
    Text mLbl_NickName;
    [SerializeField]
    Text mLbl_ConferenceName;
    [SerializeField]
    Text mLbl_Status;
    [SerializeField]
    Text mLbl_Cup;



    public void SetData(FriendEntity friendEntity)
    {
        // This must come before RefreshUI, because RefreshUI reads the entity back from the base
        // class through GetElem.
        base.SetData(friendEntity);
        RefreshUI();
    }

    public override void RefreshUI()
    {
        var friendEntity = GetElem<FriendEntity>();

        var playerEntity = friendEntity.Player;
        mImg_Head.sprite = Singleton<ResourcesSvc>.Instance.GetImg_PlayerHead(playerEntity.HeadId);
        mLbl_NickName.text = playerEntity.NickName;
        // Status text comes from language keys, so the label follows the current language.
        switch (playerEntity.PlayerStatus)
        {
            case PlayerStatus.Offline:
                mLbl_Status.text = AppEnv.Instance.GetLangContent("Pub_Offline");
                break;
            case PlayerStatus.OutLobby:
                mLbl_Status.text = AppEnv.Instance.GetLangContent("Pub_Online");
                break;
            // Any status other than Offline or OutLobby (online) is shown as fighting.
            default:
                mLbl_Status.text = AppEnv.Instance.GetLangContent("Pub_Fighting");
                break;
        }

        mLbl_Cup.text = playerEntity.Cup.ToString();
    }
}
