/*
 * Lists the players of a JJ room as one child view per player, keyed by PlayerId so later updates
 * can find them. InitWithJJPlayerList rebuilds everything from scratch. UpdJJPlayers reads each
 * listed player again from JJSvc's room and refreshes only the views that are already in the map.
 */
using Acme.Svc;
using Acme.Protoes;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class JJRoomPlayerListViewScript : TalreRia.CtlCompBaseScript
{
    #region Logic Data
    private Dictionary<string, JJPlayerElemViewScript> mPlayerIdElemViewMap = new Dictionary<string, JJPlayerElemViewScript>();
    #endregion

    #region Event
    public void InitWithJJPlayerList(List<JJ_JJPlayerData> jjPlayerList) {
        // The map and the child views are reset together so no entry points at a destroyed view.
        mPlayerIdElemViewMap.Clear();

        HelpSvc.Instance.DestroyChildren(this.RectTrans);

        foreach (var jjPlayer in jjPlayerList) {
            var playerView = AppEnv.Instance.CreateRefComp<JJPlayerElemViewScript>();
            playerView.RectTrans.SetParent(this.RectTrans);
            playerView.SetData(jjPlayer);
            // Dictionary.Add throws on a repeated PlayerId, so a list with a duplicate stops here
            // after the earlier views have already been created.
            mPlayerIdElemViewMap.Add(jjPlayer.CommonPlayer.PlayerId, playerView);
        }
    }

    public void UpdJJPlayers(List<string> playerIdList) {
        foreach (var playerId in playerIdList) {
            // Ids with no view are skipped; this method never creates views for players who join
            // later.
            var playerView = GetJJPlayerElemView(playerId);

            if (null != playerView) {
                var jjPlayer = JJSvc.Instance.JJRoom.GetJJPlayer(playerId);
                playerView.SetData(jjPlayer);
            }
        }
    }
    #endregion

    #region Help Me
    private JJPlayerElemViewScript GetJJPlayerElemView(string playerId) {
        if (mPlayerIdElemViewMap.ContainsKey(playerId)) {
            return mPlayerIdElemViewMap[playerId];
        } else {
            return null;
        }
    }
    #endregion
}
