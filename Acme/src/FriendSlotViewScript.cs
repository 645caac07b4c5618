using Acme.Blocks;
using Acme.Protoes;
using Acme.Svc;
using UnityEngine;

public partial class FriendSlotViewScript : ElemSlotViewScript<FriendSlotViewScript, FriendElemViewScript>
{
}
