using Acme.Blocks;
using Acme.Svc;
using UnityEngine;

// @AcmeGenCode@
#region Comp
public partial class ItemSlotViewScript : ElemSlotViewScript<ItemSlotViewScript, ItemBaseViewScript> {
}
#endregion
