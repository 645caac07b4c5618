/*
 * Declares protobuf-net enum contracts that both ends of a message protocol share: command codes
 * for one request/response feature, plus status, type, rank, channel and source codes used as
 * field values. Each member's ProtoEnumAttribute Value repeats its C# constant. Protobuf sends an
 * enum as that number, so changing a number breaks compatibility with peers built from the same
 * schema, while renaming a C# member leaves the bytes unchanged. None of these types holds state
 * or refers to another.
 */
namespace Acme.Protoes
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  /// <summary>
  /// Codes come in CS/SC pairs with the same suffix. In every pair the SC value is larger than the
  /// CS value by the same 5898240, so 410369 pairs with 6308609 and 410386 pairs with 6308626. The
  /// CS codes run 410369–410371 and then 410385–410386, with a gap between the groups. A new pair
  /// should keep that fixed difference and use a CS value that is not already taken.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"CMD_YuanZheng")]
  public enum CMD_YuanZheng
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"CMD_CS_YuanZheng_GetData", Value=410369)]
    CMD_CS_YuanZheng_GetData = 410369,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"CMD_SC_YuanZheng_GetData", Value=6308609)]
    CMD_SC_YuanZheng_GetData = 6308609,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"CMD_CS_YuanZheng_GetGateData", Value=410370)]
    CMD_CS_YuanZheng_GetGateData = 410370,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"CMD_SC_YuanZheng_GetGateData", Value=6308610)]
    CMD_SC_YuanZheng_GetGateData = 6308610,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"CMD_CS_YuanZheng_GetGateDataList", Value=410371)]
    CMD_CS_YuanZheng_GetGateDataList = 410371,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"CMD_SC_YuanZheng_GetGateDataList", Value=6308611)]
    CMD_SC_YuanZheng_GetGateDataList = 6308611,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"CMD_CS_YuanZheng_PickupAwards", Value=410385)]
    CMD_CS_YuanZheng_PickupAwards = 410385,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"CMD_SC_YuanZheng_PickupAwards", Value=6308625)]
    CMD_SC_YuanZheng_PickupAwards = 6308625,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"CMD_CS_YuanZheng_Challenge", Value=410386)]
    CMD_CS_YuanZheng_Challenge = 410386,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"CMD_SC_YuanZheng_Challenge", Value=6308626)]
    CMD_SC_YuanZheng_Challenge = 6308626
  }

  /// <summary>
  /// Members are declared from highest to lowest. The values run 11 down to 6 with no gaps, and
  /// Member_Min is the smallest. No member is zero, so default(Conference_Honor) is 0, which
  /// matches no name.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"Conference_Honor")]
  public enum Conference_Honor
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Creator", Value=11)]
    Creator = 11,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Manager", Value=10)]
    Manager = 10,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Member_L9", Value=9)]
    Member_L9 = 9,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Member_L8", Value=8)]
    Member_L8 = 8,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Member_L7", Value=7)]
    Member_L7 = 7,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Member_Min", Value=6)]
    Member_Min = 6
  }

  /// <summary>
  /// Values run 1 to 10 with no gaps. There is no zero member, so an unset or default value matches
  /// no rank type.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ERankType")]
  public enum ERankType
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERankType_Cup", Value=1)]
    ERankType_Cup = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERankType_BattleCnt", Value=2)]
    ERankType_BattleCnt = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERankType_BattleWinCnt", Value=3)]
    ERankType_BattleWinCnt = 3,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERankType_KKBattleCnt", Value=4)]
    ERankType_KKBattleCnt = 4,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERankType_KKBattleWinCnt", Value=5)]
    ERankType_KKBattleWinCnt = 5,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERankType_PlayerLevel", Value=6)]
    ERankType_PlayerLevel = 6,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERankType_BattleWinCntOfYestoday", Value=7)]
    ERankType_BattleWinCntOfYestoday = 7,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERankType_Like", Value=8)]
    ERankType_Like = 8,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERankType_Strength", Value=9)]
    ERankType_Strength = 9,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERankType_MaxKill", Value=10)]
    ERankType_MaxKill = 10
  }

  /// <summary>
  /// Only two states exist, 1 and 2. A default of 0 is neither of them.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"Friend_FriendGroup")]
  public enum Friend_FriendGroup
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Applying", Value=1)]
    Applying = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Approved", Value=2)]
    Approved = 2
  }

  /// <summary>
  /// None is 0, so default(ItemSrcType) reads as None. The numbers skip 4–6 and 8–9, so a new
  /// source needs a value that is still free, and the existing members must keep their numbers.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ItemSrcType")]
  public enum ItemSrcType
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"None", Value=0)]
    None = 0,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Test", Value=1)]
    Test = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"OpenBox", Value=2)]
    OpenBox = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Carbon", Value=3)]
    Carbon = 3,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Player", Value=7)]
    Player = 7,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Mail", Value=10)]
    Mail = 10,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Buy", Value=11)]
    Buy = 11
  }

  /// <summary>
  /// The values form three groups: 1–3, then 11, then 21–22. Code that tests for ranges would
  /// depend on this grouping, so a new status should go into the gaps without moving the existing
  /// numbers.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"JJ_JJStatus")]
  public enum JJ_JJStatus
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"JJ_Waiting", Value=1)]
    JJ_Waiting = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"JJ_Lucky", Value=2)]
    JJ_Lucky = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"JJ_Absent", Value=3)]
    JJ_Absent = 3,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"JJ_Fighting", Value=11)]
    JJ_Fighting = 11,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"JJ_Out", Value=21)]
    JJ_Out = 21,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"JJ_Victory", Value=22)]
    JJ_Victory = 22
  }

  /// <summary>
  /// The values skip 4 and 7–10, so 1, 2, 3, 5, 6, 11, 12, 13 and 14 are taken. Any new pattern
  /// must use a number outside that set.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"Lobby_LobbyPattern")]
  public enum Lobby_LobbyPattern
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Arena", Value=1)]
    Arena = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Tower", Value=2)]
    Tower = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendPK", Value=3)]
    FriendPK = 3,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"JSBattle", Value=5)]
    JSBattle = 5,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"KK", Value=6)]
    KK = 6,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"JJ", Value=11)]
    JJ = 11,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Hook", Value=12)]
    Hook = 12,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"EvE", Value=13)]
    EvE = 13,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"YuanZheng", Value=14)]
    YuanZheng = 14
  }

  /// <summary>
  /// Status_UnRead is 1, Status_Readed is 2 and Status_Lucked is 3. No member is zero, so a default
  /// value matches none of them.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"Mail_MailStatus")]
  public enum Mail_MailStatus
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Status_UnRead", Value=1)]
    Status_UnRead = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Status_Readed", Value=2)]
    Status_Readed = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Status_Lucked", Value=3)]
    Status_Lucked = 3
  }

  /// <summary>
  /// In hex these values are 0x10001, 0x1FFFF, 0x2FFFF and 0xFFFFFFF, so they are not consecutive.
  /// The enum has no FlagsAttribute, so ToString on any value other than these four prints the
  /// plain number.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"Mail_MailType")]
  public enum Mail_MailType
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"MailType_GM", Value=65537)]
    MailType_GM = 65537,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"MailType_Sys", Value=131071)]
    MailType_Sys = 131071,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"MailType_Friend", Value=196607)]
    MailType_Friend = 196607,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"MailType_All", Value=268435455)]
    MailType_All = 268435455
  }

  /// <summary>
  /// The enum has a single key, 1. Each new key needs its own value that is not zero, to keep it
  /// apart from default(Misc_ExtElemKey).
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"Misc_ExtElemKey")]
  public enum Misc_ExtElemKey
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Misc_ElemKey_CheckinTimestamp", Value=1)]
    Misc_ElemKey_CheckinTimestamp = 1
  }

  /// <summary>
  /// Values step by ten and rise in declaration order: Offline 0, OutLobby 10, InLobby 20, Fighting
  /// 30. Because Offline is 0, default(PlayerStatus) reads as Offline.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PlayerStatus")]
  public enum PlayerStatus
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Offline", Value=0)]
    Offline = 0,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"OutLobby", Value=10)]
    OutLobby = 10,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"InLobby", Value=20)]
    InLobby = 20,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Fighting", Value=30)]
    Fighting = 30
  }

  /// <summary>
  /// The three channels are numbered 1 to 3. Zero matches no channel.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ShortMsg_Channel")]
  public enum ShortMsg_Channel
  {
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Channel_Personal", Value=1)]
    Channel_Personal = 1,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Channel_Global", Value=2)]
    Channel_Global = 2,
    [global::ProtoBuf.ProtoEnumAttribute(Name=@"Channel_Conference", Value=3)]
    Channel_Conference = 3
  }

}
