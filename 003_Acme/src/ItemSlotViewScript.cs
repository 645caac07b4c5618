using Acme.Blocks;
using Acme.Svc;
using UnityEngine;
using UnityEngine.Assertions;

// @AcmeGenCode@
#region Comp
public partial class ItemSlotViewScript : ElemSlotViewScript<ItemSlotViewScript, ItemBaseViewScript> {
}
#endregion
