/*
 * Maps message and data types to integer keys, then sends protobuf-net reads and writes to a typed
 * Write or Read overload for each key. GetKeyImpl turns a Type into its key from the knownTypes
 * table. The TypeModel base then passes that key, with the object and a ProtoWriter or
 * ProtoReader, to Serialize or Deserialize. Each of those is a switch that casts the object to the
 * type the key stands for and calls the matching overload. Keys are sparse and differ a little
 * between the two switches, and any key without a case ends in a NotSupportedException that names
 * it.
 */
namespace Acme.Client
{
    using Acme.Protoes;
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System;

    public sealed partial class PbSerializer : TypeModel
    {
        /// <summary>
        /// Resolves a runtime Type to the int key that Serialize and Deserialize switch on, without
        /// searching base types.
        /// </summary>
        protected override int GetKeyImpl(Type key)
        {
            int k;
            // An unlisted type yields -1. Neither switch has a case for -1, so if such a key were
            // ever passed on, it would end in the NotSupportedException.
            return knownTypes.TryGetValue(key, out k) ? k : -1;
        }

        // Each key goes to the Write method the slices hold for its type. A known type without
        // one is refused rather than written wrong.
        protected override void Serialize(int key, object value, ProtoWriter dest)
        {
            // The cast in each case trusts that the key belongs to value's type. A key paired with
            // an object of another type throws InvalidCastException before any bytes are written
            // for it.
            switch (key)
            {
                // Keys 0 and 1 are the outer type and a type nested in it. Nested types get their
                // own keys and are dispatched like any other.
                case 0: Write((Ana_Summoner)value, dest); return;
                case 1: Write((Ana_Summoner.AnaElem_UsedCard)value, dest); return;
                // Keys 2 to 55 have no case in this switch. For example, key 55 falls through to
                // the exception at the end, although Deserialize accepts it.
                case 56: Write((CS_Card_AttachCaba)value, dest); return;
                case 57: Write((CS_Card_ClearCabaSlot)value, dest); return;
                case 58: Write((CS_Card_CompCard)value, dest); return;
                case 59: Write((CS_Card_DecompCard)value, dest); return;
                case 60: Write((CS_Card_UpgradeCabala)value, dest); return;
                case 61: Write((CS_Card_UpgradeCard)value, dest); return;
                case 62: Write((CS_CardCase_ClearCase)value, dest); return;
                case 63: Write((CS_CardCase_CopyCase)value, dest); return;
                case 64: Write((CS_CardCase_DnCase)value, dest); return;
                case 65: Write((CS_CardCase_DnRune)value, dest); return;
                case 66: Write((CS_CardCase_GetCase)value, dest); return;
                case 67: Write((CS_CardCase_GetCaseList)value, dest); return;
                case 68: Write((CS_CardCase_UnlockRune)value, dest); return;
                // The run jumps from 68 to 104. Keys between them, such as 103, cannot be written
                // through this method.
                case 104: Write((CS_Friend_AddFriendByOneSide)value, dest); return;
                case 105: Write((CS_Friend_ApplyFriend)value, dest); return;
                case 106: Write((CS_Friend_ApproveApply)value, dest); return;
                case 107: Write((CS_Friend_ApproveInvition)value, dest); return;
                case 108: Write((CS_Friend_CancleInvite)value, dest); return;
                case 109: Write((CS_Friend_GetFriend)value, dest); return;
                case 110: Write((CS_Friend_GetFriendList)value, dest); return;
                case 111: Write((CS_Friend_GetFriendsStatus)value, dest); return;
                case 112: Write((CS_Friend_InviteFriendPK)value, dest); return;
                case 113: Write((CS_Friend_RefuseApply)value, dest); return;
                case 114: Write((CS_Friend_RefuseInvition)value, dest); return;
                case 115: Write((CS_Friend_RemoveFriendByDoubleSide)value, dest); return;
                case 116: Write((CS_Friend_RemoveFriendByOneSide)value, dest); return;
                case 117: Write((CS_Hook_Challenge)value, dest); return;
                case 118: Write((CS_Hook_ChangeCurHookId)value, dest); return;
                case 119: Write((CS_Hook_GetHookData)value, dest); return;
                case 120: Write((CS_Hook_Init)value, dest); return;
                case 121: Write((CS_Hook_PickupDropItems)value, dest); return;
                case 122: Write((CS_Hook_PickupProductItems)value, dest); return;
                case 123: Write((CS_Hook_SettleDropItems)value, dest); return;
                case 124: Write((CS_Item_GetAllItems)value, dest); return;
                case 125: Write((CS_Item_GetItem)value, dest); return;
                case 126: Write((CS_Item_GetItemsByType)value, dest); return;
                case 127: Write((CS_Item_ReadItem)value, dest); return;
                case 128: Write((CS_Item_SellItem)value, dest); return;
                // Cases 129 to 139 continue the contiguous CS_ block. Each one returns at once
                // after its Write, so no case falls through to the exception.
                case 129: Write((CS_JJ_GetJJData)value, dest); return;
                case 130: Write((CS_JJ_GetJJRoomData)value, dest); return;
                case 131: Write((CS_JJ_GetJJRoomPlayerList)value, dest); return;
                case 132: Write((CS_JJ_SignJJ)value, dest); return;
                case 133: Write((CS_JSBattle_GetMyJSBattle)value, dest); return;
                case 134: Write((CS_JSBattle_GetMyJSBattleBaseData)value, dest); return;
                case 135: Write((CS_JSBattle_GetMyJSBattleList)value, dest); return;
                case 136: Write((CS_JSBattle_JSBattleRegister)value, dest); return;
                case 137: Write((CS_KK_GetBaseData)value, dest); return;
                case 138: Write((CS_KK_GetMyKK)value, dest); return;
                case 139: Write((CS_KK_KKRegister)value, dest); return;
                // Key 199 stands alone between the request keys and the 217–263 data block. Keys
                // 140 to 198 and 200 to 216 have no Write here.
                case 199: Write((EC)value, dest); return;
                case 217: Write((Fight_ChaTransferData)value, dest); return;
                case 218: Write((Friend_FriendData)value, dest); return;
                case 219: Write((Friend_FriendGroup)value, dest); return;
                case 220: Write((G_CabaData)value, dest); return;
                case 221: Write((G_CardData)value, dest); return;
                case 222: Write((G_CaseCardData)value, dest); return;
                case 223: Write((G_CaseData)value, dest); return;
                case 224: Write((G_CaseRuneData)value, dest); return;
                case 225: Write((G_Fight_BattleRec)value, dest); return;
                case 226: Write((G_Fight_BattleRec_OpElem)value, dest); return;
                case 227: Write((G_Fight_BattleReqData)value, dest); return;
                case 228: Write((G_Fight_BattleSummary)value, dest); return;
                case 229: Write((G_Fight_CabalaData)value, dest); return;
                case 230: Write((G_Fight_CabaValOrgExObj)value, dest); return;
                case 231: Write((G_Fight_CabaValOrgExObj.ExpiredVal)value, dest); return;
                case 232: Write((G_Fight_CardData)value, dest); return;
                case 233: Write((G_Fight_ChaData)value, dest); return;
                // Key 234 is skipped, so a type registered under 234 would reach the
                // NotSupportedException.
                case 235: Write((G_Fight_FeeData)value, dest); return;
                case 236: Write((G_Fight_GameData)value, dest); return;
                case 237: Write((G_Fight_ManagedRandom)value, dest); return;
                case 238: Write((G_Fight_RuneData)value, dest); return;
                case 239: Write((G_Fight_SeaterData)value, dest); return;
                case 240: Write((G_Fight_SummonerData)value, dest); return;
                case 241: Write((G_PlayerData)value, dest); return;
                case 242: Write((G_PlayerDataAndCaseData)value, dest); return;
                case 243: Write((G_RankElem)value, dest); return;
                case 244: Write((G_RuneData)value, dest); return;
                case 245: Write((G_TeamData)value, dest); return;
                // Keys 246 and 247 are GC_ types but are written the same way as the
                // client-to-server ones.
                case 246: Write((GC_Sys_BroadCastToClient)value, dest); return;
                case 247: Write((GC_Sys_ReadyToDisconnectClient)value, dest); return;
                case 248: Write((Hook_HookData)value, dest); return;
                // The Read side guards the casts for 219, 249 and 440 against null. These Write
                // casts have no such guard, so value must be non-null here.
                case 249: Write((ItemSrcType)value, dest); return;
                // After 249 the keys jump to 261 and 263, skipping 262, then to 411. Every skipped
                // key ends in the exception.
                case 261: Write((Player_PlayerData)value, dest); return;
                case 263: Write((Reason_Awards)value, dest); return;
                case 411: Write((SC_ShortMsg_GetPersonalShortMsgList)value, dest); return;
                case 412: Write((SC_ShortMsg_RcvNewShortMsgs)value, dest); return;
                case 413: Write((SC_ShortMsg_SendShortMsg)value, dest); return;
                case 414: Write((SC_Store_Buy)value, dest); return;
                case 415: Write((SC_Store_GetCommonGoodsList)value, dest); return;
                case 416: Write((SC_Store_GetKKGoodsList)value, dest); return;
                case 417: Write((SC_Store_GetOrderId)value, dest); return;
                case 418: Write((SC_Store_UpdCommonGoodsElem)value, dest); return;
                // Keys 439 to 447 close the table. Key 446 is written here but has no Read case in
                // Deserialize.
                case 439: Write((SeaterFResult)value, dest); return;
                case 440: Write((ShortMsg_Channel)value, dest); return;
                case 441: Write((ShortMsg_ExtData)value, dest); return;
                case 442: Write((ShortMsg_ShortMsgData)value, dest); return;
                case 443: Write((Store_GoodsData)value, dest); return;
                case 444: Write((Store_RdGoodsData)value, dest); return;
                case 445: Write((Sys_ByteMsgData)value, dest); return;
                case 446: Write((Tarvern_Quest)value, dest); return;
                case 447: Write((TC)value, dest); return;
            }
            // Reached for every key without a case. For key 234 the message reads "PbSerializer
            // has no Write for type key 234", so the failing key can be traced back to knownTypes.
            throw new NotSupportedException("PbSerializer has no Write for type key " + key);
        }

        /// <summary>
        /// Value is the instance the reader starts from and may be null, as the null guards on some
        /// cases show. Each case passes it, cast, to the Read overload for its key and returns what
        /// that overload gives back, boxed when it is a value.
        /// </summary>
        protected override object Deserialize(int key, object value, ProtoReader source)
        {
            switch (key)
            {
                // For a reference type, a null value casts to null and Read gets null. Whatever
                // Read does with it decides the object that comes back.
                case 0: return Read((Ana_Summoner)value, source);
                case 1: return Read((Ana_Summoner.AnaElem_UsedCard)value, source);
                // Key 55 has a Read but no Write, so this type can be decoded by this model but
                // not encoded by it.
                case 55: return Read((CS_Box_OpenBox)value, source);
                case 56: return Read((CS_Card_AttachCaba)value, source);
                case 57: return Read((CS_Card_ClearCabaSlot)value, source);
                case 58: return Read((CS_Card_CompCard)value, source);
                case 59: return Read((CS_Card_DecompCard)value, source);
                case 60: return Read((CS_Card_UpgradeCabala)value, source);
                case 61: return Read((CS_Card_UpgradeCard)value, source);
                case 62: return Read((CS_CardCase_ClearCase)value, source);
                case 63: return Read((CS_CardCase_CopyCase)value, source);
                case 64: return Read((CS_CardCase_DnCase)value, source);
                case 65: return Read((CS_CardCase_DnRune)value, source);
                case 66: return Read((CS_CardCase_GetCase)value, source);
                case 67: return Read((CS_CardCase_GetCaseList)value, source);
                case 68: return Read((CS_CardCase_UnlockRune)value, source);
                // Key 103 is likewise readable only; Serialize has no case for it.
                case 103: return Read((CS_FRec_SaveToMyFavRec)value, source);
                case 104: return Read((CS_Friend_AddFriendByOneSide)value, source);
                case 105: return Read((CS_Friend_ApplyFriend)value, source);
                case 106: return Read((CS_Friend_ApproveApply)value, source);
                case 107: return Read((CS_Friend_ApproveInvition)value, source);
                case 108: return Read((CS_Friend_CancleInvite)value, source);
                case 109: return Read((CS_Friend_GetFriend)value, source);
                case 110: return Read((CS_Friend_GetFriendList)value, source);
                case 111: return Read((CS_Friend_GetFriendsStatus)value, source);
                case 112: return Read((CS_Friend_InviteFriendPK)value, source);
                case 113: return Read((CS_Friend_RefuseApply)value, source);
                case 114: return Read((CS_Friend_RefuseInvition)value, source);
                case 115: return Read((CS_Friend_RemoveFriendByDoubleSide)value, source);
                case 116: return Read((CS_Friend_RemoveFriendByOneSide)value, source);
                case 117: return Read((CS_Hook_Challenge)value, source);
                case 118: return Read((CS_Hook_ChangeCurHookId)value, source);
                case 119: return Read((CS_Hook_GetHookData)value, source);
                case 120: return Read((CS_Hook_Init)value, source);
                case 121: return Read((CS_Hook_PickupDropItems)value, source);
                case 122: return Read((CS_Hook_PickupProductItems)value, source);
                case 123: return Read((CS_Hook_SettleDropItems)value, source);
                case 124: return Read((CS_Item_GetAllItems)value, source);
                case 125: return Read((CS_Item_GetItem)value, source);
                case 126: return Read((CS_Item_GetItemsByType)value, source);
                case 127: return Read((CS_Item_ReadItem)value, source);
                case 128: return Read((CS_Item_SellItem)value, source);
                case 129: return Read((CS_JJ_GetJJData)value, source);
                case 130: return Read((CS_JJ_GetJJRoomData)value, source);
                case 131: return Read((CS_JJ_GetJJRoomPlayerList)value, source);
                case 132: return Read((CS_JJ_SignJJ)value, source);
                case 133: return Read((CS_JSBattle_GetMyJSBattle)value, source);
                case 134: return Read((CS_JSBattle_GetMyJSBattleBaseData)value, source);
                case 135: return Read((CS_JSBattle_GetMyJSBattleList)value, source);
                case 136: return Read((CS_JSBattle_JSBattleRegister)value, source);
                case 137: return Read((CS_KK_GetBaseData)value, source);
                case 138: return Read((CS_KK_GetMyKK)value, source);
                case 139: return Read((CS_KK_KKRegister)value, source);
                // Key 199 is read with the same plain cast as on the write side.
                case 199: return Read((EC)value, source);
                // Key 216 is another read-only entry. Serialize jumps from 199 straight to 217.
                case 216: return Read((FC_Fight_UseRune)value, source);
                case 217: return Read((Fight_ChaTransferData)value, source);
                case 218: return Read((Friend_FriendData)value, source);
                // Friend_FriendGroup is read with a guard. When value is null it passes
                // default(Friend_FriendGroup), so the call proceeds with a default value rather
                // than failing on the cast.
                case 219: return Read(value == null ? default(Friend_FriendGroup) : (Friend_FriendGroup)value, source);
                case 220: return Read((G_CabaData)value, source);
                case 221: return Read((G_CardData)value, source);
                case 222: return Read((G_CaseCardData)value, source);
                case 223: return Read((G_CaseData)value, source);
                case 224: return Read((G_CaseRuneData)value, source);
                case 225: return Read((G_Fight_BattleRec)value, source);
                case 226: return Read((G_Fight_BattleRec_OpElem)value, source);
                case 227: return Read((G_Fight_BattleReqData)value, source);
                case 228: return Read((G_Fight_BattleSummary)value, source);
                case 229: return Read((G_Fight_CabalaData)value, source);
                case 230: return Read((G_Fight_CabaValOrgExObj)value, source);
                case 231: return Read((G_Fight_CabaValOrgExObj.ExpiredVal)value, source);
                case 232: return Read((G_Fight_CardData)value, source);
                case 233: return Read((G_Fight_ChaData)value, source);
                // As in Serialize, key 234 has no case and reaches the exception below.
                case 235: return Read((G_Fight_FeeData)value, source);
                case 236: return Read((G_Fight_GameData)value, source);
                case 237: return Read((G_Fight_ManagedRandom)value, source);
                case 238: return Read((G_Fight_RuneData)value, source);
                case 239: return Read((G_Fight_SeaterData)value, source);
                case 240: return Read((G_Fight_SummonerData)value, source);
                case 241: return Read((G_PlayerData)value, source);
                case 242: return Read((G_PlayerDataAndCaseData)value, source);
                case 243: return Read((G_RankElem)value, source);
                case 244: return Read((G_RuneData)value, source);
                case 245: return Read((G_TeamData)value, source);
                case 246: return Read((GC_Sys_BroadCastToClient)value, source);
                case 247: return Read((GC_Sys_ReadyToDisconnectClient)value, source);
                case 248: return Read((Hook_HookData)value, source);
                // The same null-to-default guard as key 219. With value null, Read starts from
                // default(ItemSrcType), and its return is boxed back into object.
                case 249: return Read(value == null ? default(ItemSrcType) : (ItemSrcType)value, source);
                // Keys 261 and 263 match the write side exactly, including the gap at 262.
                case 261: return Read((Player_PlayerData)value, source);
                case 263: return Read((Reason_Awards)value, source);
                case 411: return Read((SC_ShortMsg_GetPersonalShortMsgList)value, source);
                case 412: return Read((SC_ShortMsg_RcvNewShortMsgs)value, source);
                case 413: return Read((SC_ShortMsg_SendShortMsg)value, source);
                case 414: return Read((SC_Store_Buy)value, source);
                case 415: return Read((SC_Store_GetCommonGoodsList)value, source);
                case 416: return Read((SC_Store_GetKKGoodsList)value, source);
                case 417: return Read((SC_Store_GetOrderId)value, source);
                case 418: return Read((SC_Store_UpdCommonGoodsElem)value, source);
                case 439: return Read((SeaterFResult)value, source);
                // The third guarded case. The three guarded keys are 219, 249 and 440, and any
                // other type whose cast cannot take null would need the same guard.
                case 440: return Read(value == null ? default(ShortMsg_Channel) : (ShortMsg_Channel)value, source);
                case 441: return Read((ShortMsg_ExtData)value, source);
                case 442: return Read((ShortMsg_ShortMsgData)value, source);
                case 443: return Read((Store_GoodsData)value, source);
                case 444: return Read((Store_RdGoodsData)value, source);
                // Key 445 is read through a plain cast, so a null value here reaches its Read
                // overload as null.
                case 445: return Read((Sys_ByteMsgData)value, source);
                // There is no case for 446 here, so a Tarvern_Quest written by Serialize cannot be
                // read back through this method.
                case 447: return Read((TC)value, source);
            }
            // Mirrors the write-side exception. Key 446, for instance, produces "PbSerializer has
            // no Read for type key 446".
            throw new NotSupportedException("PbSerializer has no Read for type key " + key);
        }
    }
}
