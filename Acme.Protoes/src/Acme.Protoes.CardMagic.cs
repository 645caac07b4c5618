/*
 * Declares the integer command codes of this program as ProtoBuf contract enums, one enum per
 * area, each marked with protobuf-net's ProtoContract and ProtoEnum attributes. Members come in CS
 * and SC forms with matching suffixes; wherever both exist, the SC value is the CS value plus
 * 5898240 (0x5A0000). In hex, every CS value here has the form 0x06xxxx and every SC value
 * 0x60xxxx, and the low four digits match within a pair. Some SC members, and one CS member in
 * CMD_Mail, have no partner. No integer is used by two members, within an enum or across enums.
 */
using ProtoBuf;

namespace Acme.Protoes
{
    /// <summary>
    /// CS values run 393985 to 393987 (0x060301 to 0x060303) and SC values 6292225 to 6292227,
    /// three consecutive pairs.
    /// </summary>
    [ProtoContract(Name = "CMD_Misc")]
    public enum CMD_Misc
    {
        /// <summary>
        /// Each ProtoEnum Name and Value repeats the member name and constant beneath it, so
        /// renaming or renumbering must change all three together or the ProtoBuf side and the C#
        /// side will disagree.
        /// </summary>
        [ProtoEnum(Name = "CMD_CS_Misc_GetServerTime", Value = 393985)]
        CMD_CS_Misc_GetServerTime = 393985,
        /// <summary>
        /// Pairs with the member above: 6292225 - 393985 = 5898240, the same offset every CS/SC
        /// pair in this file keeps.
        /// </summary>
        [ProtoEnum(Name = "CMD_SC_Misc_GetServerTime", Value = 6292225)]
        CMD_SC_Misc_GetServerTime = 6292225,
        [ProtoEnum(Name = "CMD_CS_Misc_GetExtElemList", Value = 393986)]
        CMD_CS_Misc_GetExtElemList = 393986,
        [ProtoEnum(Name = "CMD_SC_Misc_GetExtElemList", Value = 6292226)]
        CMD_SC_Misc_GetExtElemList = 6292226,
        [ProtoEnum(Name = "CMD_CS_Misc_GetExtElem", Value = 393987)]
        CMD_CS_Misc_GetExtElem = 393987,
        [ProtoEnum(Name = "CMD_SC_Misc_GetExtElem", Value = 6292227)]
        CMD_SC_Misc_GetExtElem = 6292227,
    }

    /// <summary>
    /// The two CS codes are 393729 and 393889 (0x060201 and 0x0602A1), which are not adjacent; each
    /// SC partner is 5898240 higher.
    /// </summary>
    [ProtoContract(Name = "CMD_User")]
    public enum CMD_User
    {
        [ProtoEnum(Name = "CMD_CS_User_ValidateToken", Value = 393729)]
        CMD_CS_User_ValidateToken = 393729,
        [ProtoEnum(Name = "CMD_SC_User_ValidateToken", Value = 6291969)]
        CMD_SC_User_ValidateToken = 6291969,
        /// <summary>
        /// 393889 is 160 above ValidateToken's 393729, and no member in this enum takes the values
        /// between them.
        /// </summary>
        [ProtoEnum(Name = "CMD_CS_User_ValidateToken4Pressure", Value = 393889)]
        CMD_CS_User_ValidateToken4Pressure = 393889,
        [ProtoEnum(Name = "CMD_SC_User_ValidateToken4Pressure", Value = 6292129)]
        CMD_SC_User_ValidateToken4Pressure = 6292129,
    }

    /// <summary>
    /// CS codes run 393473 to 393488 (0x060101 to 0x060110). Upgrade and ErrOccured are SC only and
    /// have no CS partner.
    /// </summary>
    [ProtoContract(Name = "CMD_Player")]
    public enum CMD_Player
    {
        [ProtoEnum(Name = "CMD_CS_Player_CreatePlayer", Value = 393473)]
        CMD_CS_Player_CreatePlayer = 393473,
        [ProtoEnum(Name = "CMD_SC_Player_CreatePlayer", Value = 6291713)]
        CMD_SC_Player_CreatePlayer = 6291713,
        [ProtoEnum(Name = "CMD_CS_Player_SelectPlayer", Value = 393474)]
        CMD_CS_Player_SelectPlayer = 393474,
        [ProtoEnum(Name = "CMD_SC_Player_SelectPlayer", Value = 6291714)]
        CMD_SC_Player_SelectPlayer = 6291714,
        [ProtoEnum(Name = "CMD_CS_Player_GetAllData", Value = 393475)]
        CMD_CS_Player_GetAllData = 393475,
        [ProtoEnum(Name = "CMD_SC_Player_GetAllData", Value = 6291715)]
        CMD_SC_Player_GetAllData = 6291715,
        [ProtoEnum(Name = "CMD_CS_Player_GetPlayer", Value = 393476)]
        CMD_CS_Player_GetPlayer = 393476,
        [ProtoEnum(Name = "CMD_SC_Player_GetPlayer", Value = 6291716)]
        CMD_SC_Player_GetPlayer = 6291716,
        [ProtoEnum(Name = "CMD_CS_Player_SearchPlayer", Value = 393477)]
        CMD_CS_Player_SearchPlayer = 393477,
        [ProtoEnum(Name = "CMD_SC_Player_SearchPlayer", Value = 6291717)]
        CMD_SC_Player_SearchPlayer = 6291717,
        [ProtoEnum(Name = "CMD_CS_Player_GetPlayerStatus", Value = 393478)]
        CMD_CS_Player_GetPlayerStatus = 393478,
        [ProtoEnum(Name = "CMD_SC_Player_GetPlayerStatus", Value = 6291718)]
        CMD_SC_Player_GetPlayerStatus = 6291718,
        /// <summary>
        /// SC only: 6291719 is the value that a CS code of 393479 would pair with, and no member
        /// declares 393479.
        /// </summary>
        [ProtoEnum(Name = "CMD_SC_Player_Upgrade", Value = 6291719)]
        CMD_SC_Player_Upgrade = 6291719,
        [ProtoEnum(Name = "CMD_CS_Player_ModiHeadId", Value = 393480)]
        CMD_CS_Player_ModiHeadId = 393480,
        [ProtoEnum(Name = "CMD_SC_Player_ModiHeadId", Value = 6291720)]
        CMD_SC_Player_ModiHeadId = 6291720,
        [ProtoEnum(Name = "CMD_CS_Player_ModiNickName", Value = 393481)]
        CMD_CS_Player_ModiNickName = 393481,
        [ProtoEnum(Name = "CMD_SC_Player_ModiNickName", Value = 6291721)]
        CMD_SC_Player_ModiNickName = 6291721,
        /// <summary>
        /// Numbering jumps from 393481 (0x060109) to 393488 (0x060110), and the SC partner jumps
        /// the same way, from 6291721 to 6291728.
        /// </summary>
        [ProtoEnum(Name = "CMD_CS_Player_UpgradeKing", Value = 393488)]
        CMD_CS_Player_UpgradeKing = 393488,
        [ProtoEnum(Name = "CMD_SC_Player_UpgradeKing", Value = 6291728)]
        CMD_SC_Player_UpgradeKing = 6291728,
        /// <summary>
        /// SC only and set apart from the rest of the block at 6291865 (0x600199). Its CS slot,
        /// 393625, is not declared.
        /// </summary>
        [ProtoEnum(Name = "CMD_SC_Player_ErrOccured", Value = 6291865)]
        CMD_SC_Player_ErrOccured = 6291865,
    }

    /// <summary>
    /// Numbering starts at 394498 (0x060502) rather than at ...01 as most blocks do. Three full
    /// pairs follow.
    /// </summary>
    [ProtoContract(Name = "CMD_RemoteStorage")]
    public enum CMD_RemoteStorage
    {
        [ProtoEnum(Name = "CMD_CS_RemoteStorage_GetList", Value = 394498)]
        CMD_CS_RemoteStorage_GetList = 394498,
        [ProtoEnum(Name = "CMD_SC_RemoteStorage_GetList", Value = 6292738)]
        CMD_SC_RemoteStorage_GetList = 6292738,
        [ProtoEnum(Name = "CMD_CS_RemoteStorage_GetElem", Value = 394499)]
        CMD_CS_RemoteStorage_GetElem = 394499,
        [ProtoEnum(Name = "CMD_SC_RemoteStorage_GetElem", Value = 6292739)]
        CMD_SC_RemoteStorage_GetElem = 6292739,
        [ProtoEnum(Name = "CMD_CS_RemoteStorage_SaveElem", Value = 394500)]
        CMD_CS_RemoteStorage_SaveElem = 394500,
        [ProtoEnum(Name = "CMD_SC_RemoteStorage_SaveElem", Value = 6292740)]
        CMD_SC_RemoteStorage_SaveElem = 6292740,
    }

    /// <summary>
    /// Two consecutive pairs: 394753 and 394754 (0x060601 and 0x060602), with SC values 6292993 and
    /// 6292994.
    /// </summary>
    [ProtoContract(Name = "CMD_Rank")]
    public enum CMD_Rank
    {
        [ProtoEnum(Name = "CMD_CS_Rank_GetRankList", Value = 394753)]
        CMD_CS_Rank_GetRankList = 394753,
        [ProtoEnum(Name = "CMD_SC_Rank_GetRankList", Value = 6292993)]
        CMD_SC_Rank_GetRankList = 6292993,
        [ProtoEnum(Name = "CMD_CS_Rank_GetRankList_Top3", Value = 394754)]
        CMD_CS_Rank_GetRankList_Top3 = 394754,
        [ProtoEnum(Name = "CMD_SC_Rank_GetRankList_Top3", Value = 6292994)]
        CMD_SC_Rank_GetRankList_Top3 = 6292994,
    }

    /// <summary>
    /// Declaration order does not follow the numbers. This block (0x0604xx) sits below
    /// RemoteStorage (0x0605xx) and Rank (0x0606xx), so choosing a new block means checking every
    /// enum.
    /// </summary>
    [ProtoContract(Name = "CMD_TimeRef")]
    public enum CMD_TimeRef
    {
        [ProtoEnum(Name = "CMD_CS_TimeRef_GetTimeRefElemList", Value = 394241)]
        CMD_CS_TimeRef_GetTimeRefElemList = 394241,
        [ProtoEnum(Name = "CMD_SC_TimeRef_GetTimeRefElemList", Value = 6292481)]
        CMD_SC_TimeRef_GetTimeRefElemList = 6292481,
        [ProtoEnum(Name = "CMD_CS_TimeRef_GetTimeRefElem", Value = 394242)]
        CMD_CS_TimeRef_GetTimeRefElem = 394242,
        [ProtoEnum(Name = "CMD_SC_TimeRef_GetTimeRefElem", Value = 6292482)]
        CMD_SC_TimeRef_GetTimeRefElem = 6292482,
    }

    /// <summary>
    /// CS codes run 398337 to 398342 (0x061401 to 0x061406) and skip 398341. The SC side adds a
    /// heartbeat code and eight FightGG codes that have no CS partner.
    /// </summary>
    [ProtoContract(Name = "CMD_Lobby")]
    public enum CMD_Lobby
    {
        [ProtoEnum(Name = "CMD_CS_Lobby_EnterLobby", Value = 398337)]
        CMD_CS_Lobby_EnterLobby = 398337,
        [ProtoEnum(Name = "CMD_SC_Lobby_EnterLobby", Value = 6296577)]
        CMD_SC_Lobby_EnterLobby = 6296577,
        [ProtoEnum(Name = "CMD_CS_Lobby_ExitLobby", Value = 398338)]
        CMD_CS_Lobby_ExitLobby = 398338,
        [ProtoEnum(Name = "CMD_SC_Lobby_ExitLobby", Value = 6296578)]
        CMD_SC_Lobby_ExitLobby = 6296578,
        [ProtoEnum(Name = "CMD_CS_Lobby_GetDeskData", Value = 398339)]
        CMD_CS_Lobby_GetDeskData = 398339,
        [ProtoEnum(Name = "CMD_SC_Lobby_GetDeskData", Value = 6296579)]
        CMD_SC_Lobby_GetDeskData = 6296579,
        [ProtoEnum(Name = "CMD_CS_Lobby_BroadcastMsg", Value = 398340)]
        CMD_CS_Lobby_BroadcastMsg = 398340,
        [ProtoEnum(Name = "CMD_SC_Lobby_BroadcastMsg", Value = 6296580)]
        CMD_SC_Lobby_BroadcastMsg = 6296580,
        /// <summary>
        /// 398342 follows 398340 directly, and no member takes 398341 or its SC slot, 6296581.
        /// </summary>
        [ProtoEnum(Name = "CMD_CS_Lobby_EnterJSBattleLobby", Value = 398342)]
        CMD_CS_Lobby_EnterJSBattleLobby = 398342,
        [ProtoEnum(Name = "CMD_SC_Lobby_EnterJSBattleLobby", Value = 6296582)]
        CMD_SC_Lobby_EnterJSBattleLobby = 6296582,
        /// <summary>
        /// SC only, at 6296583, the slot right after the reply to EnterJSBattleLobby.
        /// </summary>
        [ProtoEnum(Name = "CMD_SC_Lobby_SyncFightHeatBeat", Value = 6296583)]
        CMD_SC_Lobby_SyncFightHeatBeat = 6296583,
        /// <summary>
        /// The FightGG codes run 6296658 to 6296665 (0x601452 to 0x601459), eight SC-only values in
        /// a row, and none has a CS counterpart.
        /// </summary>
        [ProtoEnum(Name = "CMD_SC_Lobby_FightGG_Arena", Value = 6296658)]
        CMD_SC_Lobby_FightGG_Arena = 6296658,
        [ProtoEnum(Name = "CMD_SC_Lobby_FightGG_Tower", Value = 6296659)]
        CMD_SC_Lobby_FightGG_Tower = 6296659,
        [ProtoEnum(Name = "CMD_SC_Lobby_FightGG_FriendPK", Value = 6296660)]
        CMD_SC_Lobby_FightGG_FriendPK = 6296660,
        [ProtoEnum(Name = "CMD_SC_Lobby_FightGG_JJ", Value = 6296661)]
        CMD_SC_Lobby_FightGG_JJ = 6296661,
        [ProtoEnum(Name = "CMD_SC_Lobby_FightGG_JSBattle", Value = 6296662)]
        CMD_SC_Lobby_FightGG_JSBattle = 6296662,
        [ProtoEnum(Name = "CMD_SC_Lobby_FightGG_KK", Value = 6296663)]
        CMD_SC_Lobby_FightGG_KK = 6296663,
        [ProtoEnum(Name = "CMD_SC_Lobby_FightGG_Hook", Value = 6296664)]
        CMD_SC_Lobby_FightGG_Hook = 6296664,
        [ProtoEnum(Name = "CMD_SC_Lobby_FightGG_YuanZheng", Value = 6296665)]
        CMD_SC_Lobby_FightGG_YuanZheng = 6296665,
    }

    /// <summary>
    /// CS codes run 402690 to 402706 (0x062502 to 0x062512). Two members break the pairing:
    /// RcvNewMails is SC only and Readed is CS only.
    /// </summary>
    [ProtoContract(Name = "CMD_Mail")]
    public enum CMD_Mail
    {
        [ProtoEnum(Name = "CMD_CS_Mail_GetMailList", Value = 402690)]
        CMD_CS_Mail_GetMailList = 402690,
        [ProtoEnum(Name = "CMD_SC_Mail_GetMailList", Value = 6300930)]
        CMD_SC_Mail_GetMailList = 6300930,
        [ProtoEnum(Name = "CMD_CS_Mail_GetMailData", Value = 402691)]
        CMD_CS_Mail_GetMailData = 402691,
        [ProtoEnum(Name = "CMD_SC_Mail_GetMailData", Value = 6300931)]
        CMD_SC_Mail_GetMailData = 6300931,
        /// <summary>
        /// SC only at 6300932. Its CS slot, 402692, is not declared, and RemoveMails resumes the
        /// pairs at 402693.
        /// </summary>
        [ProtoEnum(Name = "CMD_SC_Mail_RcvNewMails", Value = 6300932)]
        CMD_SC_Mail_RcvNewMails = 6300932,
        [ProtoEnum(Name = "CMD_CS_Mail_RemoveMails", Value = 402693)]
        CMD_CS_Mail_RemoveMails = 402693,
        [ProtoEnum(Name = "CMD_SC_Mail_RemoveMails", Value = 6300933)]
        CMD_SC_Mail_RemoveMails = 6300933,
        [ProtoEnum(Name = "CMD_CS_Mail_SendMail", Value = 402694)]
        CMD_CS_Mail_SendMail = 402694,
        [ProtoEnum(Name = "CMD_SC_Mail_SendMail", Value = 6300934)]
        CMD_SC_Mail_SendMail = 6300934,
        [ProtoEnum(Name = "CMD_CS_Mail_LockMail", Value = 402695)]
        CMD_CS_Mail_LockMail = 402695,
        [ProtoEnum(Name = "CMD_SC_Mail_LockMail", Value = 6300935)]
        CMD_SC_Mail_LockMail = 6300935,
        [ProtoEnum(Name = "CMD_CS_Mail_UnlockMail", Value = 402696)]
        CMD_CS_Mail_UnlockMail = 402696,
        [ProtoEnum(Name = "CMD_SC_Mail_UnlockMail", Value = 6300936)]
        CMD_SC_Mail_UnlockMail = 6300936,
        [ProtoEnum(Name = "CMD_CS_Mail_ExtractAttachment", Value = 402697)]
        CMD_CS_Mail_ExtractAttachment = 402697,
        [ProtoEnum(Name = "CMD_SC_Mail_ExtractAttachment", Value = 6300937)]
        CMD_SC_Mail_ExtractAttachment = 6300937,
        /// <summary>
        /// Jumps from 402697 (0x062509) to 402704 (0x062510), and the SC partner jumps the same
        /// way, from 6300937 to 6300944.
        /// </summary>
        [ProtoEnum(Name = "CMD_CS_Mail_ExtractAll", Value = 402704)]
        CMD_CS_Mail_ExtractAll = 402704,
        [ProtoEnum(Name = "CMD_SC_Mail_ExtractAll", Value = 6300944)]
        CMD_SC_Mail_ExtractAll = 6300944,
        /// <summary>
        /// CS only: no member takes 6300945, the value an SC partner of 402705 would have under the
        /// pairing offset.
        /// </summary>
        [ProtoEnum(Name = "CMD_CS_Mail_Readed", Value = 402705)]
        CMD_CS_Mail_Readed = 402705,
        /// <summary>
        /// Resumes full pairs: 402706 + 5898240 = 6300946, the value of the SC member that follows.
        /// </summary>
        [ProtoEnum(Name = "CMD_CS_Mail_GetUnReadMailCnt", Value = 402706)]
        CMD_CS_Mail_GetUnReadMailCnt = 402706,
        [ProtoEnum(Name = "CMD_SC_Mail_GetUnReadMailCnt", Value = 6300946)]
        CMD_SC_Mail_GetUnReadMailCnt = 6300946,
    }

    /// <summary>
    /// The CS codes are 401921, 401922, 401937 and 401938 (0x062201, 0x062202, 0x062211, 0x062212).
    /// Two SC-only update codes fill 6300163 and 6300164.
    /// </summary>
    [ProtoContract(Name = "CMD_Store")]
    public enum CMD_Store
    {
        [ProtoEnum(Name = "CMD_CS_Store_GetCommonGoodsList", Value = 401921)]
        CMD_CS_Store_GetCommonGoodsList = 401921,
        [ProtoEnum(Name = "CMD_SC_Store_GetCommonGoodsList", Value = 6300161)]
        CMD_SC_Store_GetCommonGoodsList = 6300161,
        [ProtoEnum(Name = "CMD_CS_Store_GetKKGoodsList", Value = 401922)]
        CMD_CS_Store_GetKKGoodsList = 401922,
        [ProtoEnum(Name = "CMD_SC_Store_GetKKGoodsList", Value = 6300162)]
        CMD_SC_Store_GetKKGoodsList = 6300162,
        /// <summary>
        /// SC only. 6300163 and 6300164 take the slots right after the two goods-list replies, and
        /// no member declares CS codes 401923 or 401924.
        /// </summary>
        [ProtoEnum(Name = "CMD_SC_Store_UpdCommonGoodsElem", Value = 6300163)]
        CMD_SC_Store_UpdCommonGoodsElem = 6300163,
        [ProtoEnum(Name = "CMD_SC_Store_UpdKKGoodsElem", Value = 6300164)]
        CMD_SC_Store_UpdKKGoodsElem = 6300164,
        /// <summary>
        /// Numbering jumps from 401922 to 401937. The SC side keeps the same offset, so 401937
        /// pairs with 6300177.
        /// </summary>
        [ProtoEnum(Name = "CMD_CS_Store_Buy", Value = 401937)]
        CMD_CS_Store_Buy = 401937,
        [ProtoEnum(Name = "CMD_SC_Store_Buy", Value = 6300177)]
        CMD_SC_Store_Buy = 6300177,
        [ProtoEnum(Name = "CMD_CS_Store_GetOrderId", Value = 401938)]
        CMD_CS_Store_GetOrderId = 401938,
        [ProtoEnum(Name = "CMD_SC_Store_GetOrderId", Value = 6300178)]
        CMD_SC_Store_GetOrderId = 6300178,
    }

    /// <summary>
    /// Pairs run 402945 to 402949 (0x062601 to 0x062605), except for the fourth value, where only
    /// the SC code 6301188 exists.
    /// </summary>
    [ProtoContract(Name = "CMD_ShortMsg")]
    public enum CMD_ShortMsg
    {
        [ProtoEnum(Name = "CMD_CS_ShortMsg_GetPersonalShortMsgList", Value = 402945)]
        CMD_CS_ShortMsg_GetPersonalShortMsgList = 402945,
        [ProtoEnum(Name = "CMD_SC_ShortMsg_GetPersonalShortMsgList", Value = 6301185)]
        CMD_SC_ShortMsg_GetPersonalShortMsgList = 6301185,
        [ProtoEnum(Name = "CMD_CS_ShortMsg_GetConferenceShortMsgList", Value = 402946)]
        CMD_CS_ShortMsg_GetConferenceShortMsgList = 402946,
        [ProtoEnum(Name = "CMD_SC_ShortMsg_GetConferenceShortMsgList", Value = 6301186)]
        CMD_SC_ShortMsg_GetConferenceShortMsgList = 6301186,
        [ProtoEnum(Name = "CMD_CS_ShortMsg_GetGlobalShortMsgList", Value = 402947)]
        CMD_CS_ShortMsg_GetGlobalShortMsgList = 402947,
        [ProtoEnum(Name = "CMD_SC_ShortMsg_GetGlobalShortMsgList", Value = 6301187)]
        CMD_SC_ShortMsg_GetGlobalShortMsgList = 6301187,
        /// <summary>
        /// SC only at 6301188. No CS member takes 402948.
        /// </summary>
        [ProtoEnum(Name = "CMD_SC_ShortMsg_RcvNewShortMsgs", Value = 6301188)]
        CMD_SC_ShortMsg_RcvNewShortMsgs = 6301188,
        [ProtoEnum(Name = "CMD_CS_ShortMsg_SendShortMsg", Value = 402949)]
        CMD_CS_ShortMsg_SendShortMsg = 402949,
        [ProtoEnum(Name = "CMD_SC_ShortMsg_SendShortMsg", Value = 6301189)]
        CMD_SC_ShortMsg_SendShortMsg = 6301189,
    }

    /// <summary>
    /// GetTavernData stands alone at 407809 (0x063901). The quest codes run 407825 to 407833
    /// (0x063911 to 0x063919), each with an SC partner 5898240 higher.
    /// </summary>
    [ProtoContract(Name = "CMD_Tavern")]
    public enum CMD_Tavern
    {
        [ProtoEnum(Name = "CMD_CS_Tavern_GetTavernData", Value = 407809)]
        CMD_CS_Tavern_GetTavernData = 407809,
        [ProtoEnum(Name = "CMD_SC_Tavern_GetTavernData", Value = 6306049)]
        CMD_SC_Tavern_GetTavernData = 6306049,
        /// <summary>
        /// 407825 is 16 above 407809, and no member in this enum takes the values between them.
        /// </summary>
        [ProtoEnum(Name = "CMD_CS_Tavern_GetQuestList", Value = 407825)]
        CMD_CS_Tavern_GetQuestList = 407825,
        [ProtoEnum(Name = "CMD_SC_Tavern_GetQuestList", Value = 6306065)]
        CMD_SC_Tavern_GetQuestList = 6306065,
        [ProtoEnum(Name = "CMD_CS_Tavern_GetQuest", Value = 407826)]
        CMD_CS_Tavern_GetQuest = 407826,
        [ProtoEnum(Name = "CMD_SC_Tavern_GetQuest", Value = 6306066)]
        CMD_SC_Tavern_GetQuest = 6306066,
        [ProtoEnum(Name = "CMD_CS_Tavern_Refresh", Value = 407827)]
        CMD_CS_Tavern_Refresh = 407827,
        [ProtoEnum(Name = "CMD_SC_Tavern_Refresh", Value = 6306067)]
        CMD_SC_Tavern_Refresh = 6306067,
        [ProtoEnum(Name = "CMD_CS_Tavern_LockQuest", Value = 407828)]
        CMD_CS_Tavern_LockQuest = 407828,
        [ProtoEnum(Name = "CMD_SC_Tavern_LockQuest", Value = 6306068)]
        CMD_SC_Tavern_LockQuest = 6306068,
        [ProtoEnum(Name = "CMD_CS_Tavern_UnlockQuest", Value = 407829)]
        CMD_CS_Tavern_UnlockQuest = 407829,
        [ProtoEnum(Name = "CMD_SC_Tavern_UnlockQuest", Value = 6306069)]
        CMD_SC_Tavern_UnlockQuest = 6306069,
        [ProtoEnum(Name = "CMD_CS_Tavern_CreateNewQuest", Value = 407830)]
        CMD_CS_Tavern_CreateNewQuest = 407830,
        [ProtoEnum(Name = "CMD_SC_Tavern_CreateNewQuest", Value = 6306070)]
        CMD_SC_Tavern_CreateNewQuest = 6306070,
        [ProtoEnum(Name = "CMD_CS_Tavern_ExecuteQuest", Value = 407831)]
        CMD_CS_Tavern_ExecuteQuest = 407831,
        [ProtoEnum(Name = "CMD_SC_Tavern_ExecuteQuest", Value = 6306071)]
        CMD_SC_Tavern_ExecuteQuest = 6306071,
        [ProtoEnum(Name = "CMD_CS_Tavern_CancelExecuteQuest", Value = 407832)]
        CMD_CS_Tavern_CancelExecuteQuest = 407832,
        [ProtoEnum(Name = "CMD_SC_Tavern_CancelExecuteQuest", Value = 6306072)]
        CMD_SC_Tavern_CancelExecuteQuest = 6306072,
        [ProtoEnum(Name = "CMD_CS_Tavern_PickupAward", Value = 407833)]
        CMD_CS_Tavern_PickupAward = 407833,
        [ProtoEnum(Name = "CMD_SC_Tavern_PickupAward", Value = 6306073)]
        CMD_SC_Tavern_PickupAward = 6306073,
    }

    /// <summary>
    /// The CS codes are 407041, 407042, 407044 and 407045 (0x063601, 0x063602, 0x063604, 0x063605).
    /// 6305283, 6305286 and 6305287 are SC only.
    /// </summary>
    [ProtoContract(Name = "CMD_JJ")]
    public enum CMD_JJ
    {
        [ProtoEnum(Name = "CMD_CS_JJ_SignJJ", Value = 407041)]
        CMD_CS_JJ_SignJJ = 407041,
        [ProtoEnum(Name = "CMD_SC_JJ_SignJJ", Value = 6305281)]
        CMD_SC_JJ_SignJJ = 6305281,
        [ProtoEnum(Name = "CMD_CS_JJ_GetJJData", Value = 407042)]
        CMD_CS_JJ_GetJJData = 407042,
        [ProtoEnum(Name = "CMD_SC_JJ_GetJJData", Value = 6305282)]
        CMD_SC_JJ_GetJJData = 6305282,
        /// <summary>
        /// SC only, at 6305283, in the slot between GetJJData and GetJJRoomData where a CS code of
        /// 407043 would pair.
        /// </summary>
        [ProtoEnum(Name = "CMD_SC_JJ_Annouce", Value = 6305283)]
        CMD_SC_JJ_Annouce = 6305283,
        [ProtoEnum(Name = "CMD_CS_JJ_GetJJRoomData", Value = 407044)]
        CMD_CS_JJ_GetJJRoomData = 407044,
        [ProtoEnum(Name = "CMD_SC_JJ_GetJJRoomData", Value = 6305284)]
        CMD_SC_JJ_GetJJRoomData = 6305284,
        [ProtoEnum(Name = "CMD_CS_JJ_GetJJRoomPlayerList", Value = 407045)]
        CMD_CS_JJ_GetJJRoomPlayerList = 407045,
        [ProtoEnum(Name = "CMD_SC_JJ_GetJJRoomPlayerList", Value = 6305285)]
        CMD_SC_JJ_GetJJRoomPlayerList = 6305285,
        /// <summary>
        /// This member and the next are both SC only, at 6305286 and 6305287, and come after the
        /// last CS/SC pair of the block.
        /// </summary>
        [ProtoEnum(Name = "CMD_SC_JJ_UpdJJRoomPlayer", Value = 6305286)]
        CMD_SC_JJ_UpdJJRoomPlayer = 6305286,
        [ProtoEnum(Name = "CMD_SC_JJ_NotiClientEnterJJRoom", Value = 6305287)]
        CMD_SC_JJ_NotiClientEnterJJRoom = 6305287,
    }

    /// <summary>
    /// Four consecutive pairs at 407312 to 407315 (0x063710 to 0x063713). This block starts at
    /// ...10, not ...01.
    /// </summary>
    [ProtoContract(Name = "CMD_JSBattle")]
    public enum CMD_JSBattle
    {
        [ProtoEnum(Name = "CMD_CS_JSBattle_JSBattleRegister", Value = 407312)]
        CMD_CS_JSBattle_JSBattleRegister = 407312,
        [ProtoEnum(Name = "CMD_SC_JSBattle_JSBattleRegister", Value = 6305552)]
        CMD_SC_JSBattle_JSBattleRegister = 6305552,
        [ProtoEnum(Name = "CMD_CS_JSBattle_GetMyJSBattleBaseData", Value = 407313)]
        CMD_CS_JSBattle_GetMyJSBattleBaseData = 407313,
        [ProtoEnum(Name = "CMD_SC_JSBattle_GetMyJSBattleBaseData", Value = 6305553)]
        CMD_SC_JSBattle_GetMyJSBattleBaseData = 6305553,
        [ProtoEnum(Name = "CMD_CS_JSBattle_GetMyJSBattleList", Value = 407314)]
        CMD_CS_JSBattle_GetMyJSBattleList = 407314,
        [ProtoEnum(Name = "CMD_SC_JSBattle_GetMyJSBattleList", Value = 6305554)]
        CMD_SC_JSBattle_GetMyJSBattleList = 6305554,
        [ProtoEnum(Name = "CMD_CS_JSBattle_GetMyJSBattle", Value = 407315)]
        CMD_CS_JSBattle_GetMyJSBattle = 407315,
        [ProtoEnum(Name = "CMD_SC_JSBattle_GetMyJSBattle", Value = 6305555)]
        CMD_SC_JSBattle_GetMyJSBattle = 6305555,
    }

    /// <summary>
    /// GetBaseData sits at 407553 (0x063801), then the register and GetMyKK codes at 407584 and
    /// 407585 (0x063820 and 0x063821). Each has an SC partner 5898240 higher.
    /// </summary>
    [ProtoContract(Name = "CMD_KK")]
    public enum CMD_KK
    {
        [ProtoEnum(Name = "CMD_CS_KK_GetBaseData", Value = 407553)]
        CMD_CS_KK_GetBaseData = 407553,
        [ProtoEnum(Name = "CMD_SC_KK_GetBaseData", Value = 6305793)]
        CMD_SC_KK_GetBaseData = 6305793,
        /// <summary>
        /// The jump from 407553 to 407584 leaves 30 values between them that no member takes.
        /// </summary>
        [ProtoEnum(Name = "CMD_CS_KK_KKRegister", Value = 407584)]
        CMD_CS_KK_KKRegister = 407584,
        [ProtoEnum(Name = "CMD_SC_KK_KKRegister", Value = 6305824)]
        CMD_SC_KK_KKRegister = 6305824,
        [ProtoEnum(Name = "CMD_CS_KK_GetMyKK", Value = 407585)]
        CMD_CS_KK_GetMyKK = 407585,
        [ProtoEnum(Name = "CMD_SC_KK_GetMyKK", Value = 6305825)]
        CMD_SC_KK_GetMyKK = 6305825,
    }
}
