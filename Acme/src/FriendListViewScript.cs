/*
 * Declares the serialized label that RefreshUI shows only while the friend list has no slots.
 */
using Acme.Blocks;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

// @AcmeGenCode@
#region Comp
public partial class FriendListViewScript : ElemCollBaseViewScript<FriendSlotViewScript, FriendElemViewScript> {
    #region Model
    #region UI Node
    [SerializeField] private Text mLbl_NoData;
    #endregion
    #endregion
}
#endregion
