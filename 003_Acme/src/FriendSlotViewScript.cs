using Acme.Blocks;
using Acme.Protoes;
using Acme.Svc;
using UnityEngine;
using UnityEngine.Assertions;

public partial class FriendSlotViewScript : ElemSlotViewScript<FriendSlotViewScript, FriendElemViewScript>
{
}
