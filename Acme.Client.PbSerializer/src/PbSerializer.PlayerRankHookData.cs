/*
 * Converts several message types and one enum to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as static Write/Read overloads on the PbSerializer
 * type model. Each message Read loops over field headers until the reader returns zero. It creates
 * the target object only when the first field arrives, and creates an empty one after the loop if
 * none did, so none of the message Reads return null. Nested messages are bracketed by
 * StartSubItem/EndSubItem and sent to the overload that matches the argument's static type, so the
 * overloads call one another recursively: G_TeamData reaches G_CardData and G_RuneData, and
 * Hook_HookData reaches TC. Unknown field numbers are kept as extension data on read and appended
 * again after the known fields on write.
 */
namespace Acme.Client {
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using Acme.Protoes;public sealed partial class PbSerializer:TypeModel {static Acme.Protoes.G_PlayerData Read(Acme.Protoes.G_PlayerData obj, ProtoBuf.ProtoReader reader){int num; while((num=reader.ReadFieldHeader())>0){switch(num){case 2 // String PlayerId = 2;
:{if(obj==null) {var tmp=new Acme.Protoes.G_PlayerData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue2=reader.ReadString();if(tmpValue2!=null) {obj.PlayerId=tmpValue2// 玩家ID
;}break;}
// Every case repeats the same lazy creation: a new G_PlayerData is made and registered with the
// reader through NoteObject before the first assignment, while an instance passed in by the caller
// is filled in place, merging the incoming fields into it. The PlayerId case above assigns only a
// non-null string, so a null from ReadString leaves the earlier value in place.
case 3 // int32 HeadId = 3;
:{if(obj==null) {var tmp=new Acme.Protoes.G_PlayerData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue3=reader.ReadInt32()// 头像
;obj.HeadId = tmpValue3;break;}
// NickName uses the same null guard as PlayerId, so an existing nickname survives if ReadString
// yields null.
case 4 // String NickName = 4;
:{if(obj==null) {var tmp=new Acme.Protoes.G_PlayerData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue4=reader.ReadString();if(tmpValue4!=null) {obj.NickName=tmpValue4// 昵称
;}break;}
case 5 // int32 PlayerLv = 5;
:{if(obj==null) {var tmp=new Acme.Protoes.G_PlayerData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue5=reader.ReadInt32()// 玩家等级
;obj.PlayerLv = tmpValue5;break;}
// IsRobot is a varint-encoded bool; if the same field number appears twice, the later value
// overwrites the earlier one, as with every scalar read here.
case 6 // bool IsRobot = 6;
:{if(obj==null) {var tmp=new Acme.Protoes.G_PlayerData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue6=reader.ReadBoolean()// 机器人
;obj.IsRobot = tmpValue6;break;}
case 7 // int32 KingLevel = 7;
:{if(obj==null) {var tmp=new Acme.Protoes.G_PlayerData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue7=reader.ReadInt32()// 布阵等级
;obj.KingLevel = tmpValue7;break;}
// If the loop ends without any field, for example on a zero-length sub-message, the final check
// still builds an empty G_PlayerData. Write for G_PlayerDataAndCaseData first rejects any subclass
// instance through ThrowUnexpectedSubtype. It then writes PlayerData and CaseData as
// length-delimited (WireType.String) fields 1 and 2, leaving out a null member entirely rather
// than writing an empty sub-message.
default:{if(obj==null) {var tmp=new Acme.Protoes.G_PlayerData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}reader.AppendExtensionData(obj); break;}}} if(obj==null) {var tmp=new Acme.Protoes.G_PlayerData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}return obj;}static void Write(Acme.Protoes.G_PlayerDataAndCaseData obj, ProtoBuf.ProtoWriter writer){if(obj.GetType()!=typeof(Acme.Protoes.G_PlayerDataAndCaseData)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_PlayerDataAndCaseData),obj.GetType());}Acme.Protoes.G_PlayerData tmpValue1=obj.PlayerData// 玩家数据
;if (tmpValue1!=null) {ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String,writer);ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(tmpValue1,writer);  Write(tmpValue1,writer);ProtoBuf.ProtoWriter.EndSubItem(token1,writer);}Acme.Protoes.G_CaseData tmpValue2=obj.CaseData// 案件数据
;if (tmpValue2!=null) {ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String,writer);ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(tmpValue2,writer);  Write(tmpValue2,writer);ProtoBuf.ProtoWriter.EndSubItem(token2,writer);}ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);}static Acme.Protoes.G_PlayerDataAndCaseData Read(Acme.Protoes.G_PlayerDataAndCaseData obj, ProtoBuf.ProtoReader reader){int num; while((num=reader.ReadFieldHeader())>0){switch(num){case 1 // G_PlayerData PlayerData = 1;
:{if(obj==null) {var tmp=new Acme.Protoes.G_PlayerDataAndCaseData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpValue1 = Read(obj.PlayerData,reader); ProtoBuf.ProtoReader.EndSubItem(token1,reader);
                    // Read is handed the current obj.PlayerData, so a second field-1 occurrence
                    // merges into the same instance instead of replacing it. The null guard keeps
                    // the existing reference if nothing comes back.
                    var obj2=tmpValue1// 玩家数据
;if (obj2!=null) obj.PlayerData=obj2;break;}
case 2 // G_CaseData CaseData = 2;
:{if(obj==null) {var tmp=new Acme.Protoes.G_PlayerDataAndCaseData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpValue2 = Read(obj.CaseData,reader); ProtoBuf.ProtoReader.EndSubItem(token2,reader);
                    // CaseData follows the same merge rule as field 1. The token from StartSubItem
                    // must go back to EndSubItem so the reader returns to the outer message's
                    // bounds before the next header is read.
                    var obj3=tmpValue2// 案件数据
;if (obj3!=null) obj.CaseData=obj3;break;}
// Write for G_RankElem emits fields 1, 4, 5 and 6; numbers 2 and 3 are not used, and the reader
// sends them to extension data if they appear. Ranking, Val and Power are written unconditionally
// as varints, so a zero still costs a header plus one byte. For example, Ranking 0 becomes 0x20
// (field 4 shifted left by three, wire type 0) followed by 0x00. A null PlayerData is left out.
default:{if(obj==null) {var tmp=new Acme.Protoes.G_PlayerDataAndCaseData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}reader.AppendExtensionData(obj); break;}}} if(obj==null) {var tmp=new Acme.Protoes.G_PlayerDataAndCaseData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}return obj;}static void Write(Acme.Protoes.G_RankElem obj, ProtoBuf.ProtoWriter writer){if(obj.GetType()!=typeof(Acme.Protoes.G_RankElem)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_RankElem),obj.GetType());}Acme.Protoes.G_PlayerData tmpValue1=obj.PlayerData// 玩家数据
;if (tmpValue1!=null) {ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String,writer);ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(tmpValue1,writer);  Write(tmpValue1,writer);ProtoBuf.ProtoWriter.EndSubItem(token1,writer);}int tmpValue4=obj.Ranking// int32 Ranking = 4;
;ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.Variant,writer);  ProtoBuf.ProtoWriter.WriteInt32(tmpValue4,writer);int tmpValue5=obj.Val// int32 Val = 5;
;ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.Variant,writer);  ProtoBuf.ProtoWriter.WriteInt32(tmpValue5,writer);int tmpValue6=obj.Power// int32 Power = 6;
;ProtoBuf.ProtoWriter.WriteFieldHeader(6,ProtoBuf.WireType.Variant,writer);  ProtoBuf.ProtoWriter.WriteInt32(tmpValue6,writer);ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);}static Acme.Protoes.G_RankElem Read(Acme.Protoes.G_RankElem obj, ProtoBuf.ProtoReader reader){int num; while((num=reader.ReadFieldHeader())>0){switch(num){case 1 // G_PlayerData PlayerData = 1;
:{if(obj==null) {var tmp=new Acme.Protoes.G_RankElem();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpValue1 = Read(obj.PlayerData,reader); ProtoBuf.ProtoReader.EndSubItem(token1,reader);
                    // PlayerData in a rank element merges into any existing instance, exactly as
                    // in G_PlayerDataAndCaseData.
                    var obj2=tmpValue1// 玩家数据
;if (obj2!=null) obj.PlayerData=obj2;break;}
// Ranking, Val and Power are plain int32 varints. A negative value written by WriteInt32 travels
// as a ten-byte varint and still decodes back to the same int.
case 4 // int32 Ranking = 4;
:{if(obj==null) {var tmp=new Acme.Protoes.G_RankElem();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue2=reader.ReadInt32()// 排名
;obj.Ranking = tmpValue2;break;}
case 5 // int32 Val = 5;
:{if(obj==null) {var tmp=new Acme.Protoes.G_RankElem();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue3=reader.ReadInt32()// 值
;obj.Val = tmpValue3;break;}
case 6 // int32 Power = 6;
:{if(obj==null) {var tmp=new Acme.Protoes.G_RankElem();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue4=reader.ReadInt32()// 战斗力
;obj.Power = tmpValue4;break;}
// G_RuneData carries a single varint field 1. Its Write still appends any extension data captured
// when the instance was read, so unknown fields read earlier are written back out.
default:{if(obj==null) {var tmp=new Acme.Protoes.G_RankElem();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}reader.AppendExtensionData(obj); break;}}} if(obj==null) {var tmp=new Acme.Protoes.G_RankElem();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}return obj;}static void Write(Acme.Protoes.G_RuneData obj, ProtoBuf.ProtoWriter writer){if(obj.GetType()!=typeof(Acme.Protoes.G_RuneData)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_RuneData),obj.GetType());}int tmpValue1=obj.RuneTid// int32 RuneTid = 1;
;ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);  ProtoBuf.ProtoWriter.WriteInt32(tmpValue1,writer);ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);}static Acme.Protoes.G_RuneData Read(Acme.Protoes.G_RuneData obj, ProtoBuf.ProtoReader reader){int num; while((num=reader.ReadFieldHeader())>0){switch(num){case 1 // int32 RuneTid = 1;
:{if(obj==null) {var tmp=new Acme.Protoes.G_RuneData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue1=reader.ReadInt32()// 符文ID
;obj.RuneTid = tmpValue1;break;}
// Repeated fields are written unpacked: each list element gets its own field header and
// length-delimited sub-item. A CardDataList of three cards therefore yields three separate
// field-12 entries. A null list and an empty list both produce no bytes for that field. KingData,
// a single G_CardData, goes first as field 11.
default:{if(obj==null) {var tmp=new Acme.Protoes.G_RuneData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}reader.AppendExtensionData(obj); break;}}} if(obj==null) {var tmp=new Acme.Protoes.G_RuneData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}return obj;}static void Write(Acme.Protoes.G_TeamData obj, ProtoBuf.ProtoWriter writer){if(obj.GetType()!=typeof(Acme.Protoes.G_TeamData)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_TeamData),obj.GetType());}Acme.Protoes.G_CardData tmpValue11=obj.KingData// 王者数据
;if (tmpValue11!=null) {ProtoBuf.ProtoWriter.WriteFieldHeader(11,ProtoBuf.WireType.String,writer);ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(tmpValue11,writer);  Write(tmpValue11,writer);ProtoBuf.ProtoWriter.EndSubItem(token1,writer);}System.Collections.Generic.List<Acme.Protoes.G_CardData> tmpValue12=obj.CardDataList // repeated G_CardData CardDataList = 12;
;if(tmpValue12 != null) {global::System.Collections.Generic.List<Acme.Protoes.G_CardData> tmpList12 = tmpValue12;foreach (Acme.Protoes.G_CardData tmpItem12 in tmpList12) {ProtoBuf.ProtoWriter.WriteFieldHeader(12,ProtoBuf.WireType.String,writer);ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(tmpItem12,writer);  Write(tmpItem12,writer);ProtoBuf.ProtoWriter.EndSubItem(token1,writer);}}System.Collections.Generic.List<Acme.Protoes.G_RuneData> tmpValue13=obj.RuneDataList // repeated G_RuneData RuneDataList = 13;
;if(tmpValue13 != null) {global::System.Collections.Generic.List<Acme.Protoes.G_RuneData> tmpList13 = tmpValue13;foreach (Acme.Protoes.G_RuneData tmpItem13 in tmpList13) {ProtoBuf.ProtoWriter.WriteFieldHeader(13,ProtoBuf.WireType.String,writer);ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(tmpItem13,writer);  Write(tmpItem13,writer);ProtoBuf.ProtoWriter.EndSubItem(token1,writer);}}ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);}static Acme.Protoes.G_TeamData Read(Acme.Protoes.G_TeamData obj, ProtoBuf.ProtoReader reader){int num; while((num=reader.ReadFieldHeader())>0){switch(num){case 11 // G_CardData KingData = 11;
:{if(obj==null) {var tmp=new Acme.Protoes.G_TeamData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpValue6 = Read(obj.KingData,reader); ProtoBuf.ProtoReader.EndSubItem(token2,reader);
                    // KingData merges into the existing instance, as the other single nested
                    // messages do.
                    var obj2=tmpValue6// 王者数据
;if (obj2!=null) obj.KingData=obj2;break;}
// Reads a run of consecutive field-12 elements in one pass. After each element, TryReadFieldHeader
// consumes the next header only if it carries the same field number; otherwise it leaves that
// header for the outer while loop. Each element is read from a null target, so every card is a
// fresh instance appended to the list, never merged into an earlier one.
case 12 // repeated G_CardData CardDataList = 12;
:{if(obj==null) {var tmp=new Acme.Protoes.G_TeamData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpList2 = obj.CardDataList; if(tmpList2 == null) {tmpList2 = new System.Collections.Generic.List<Acme.Protoes.G_CardData>();} var tmpField2 = reader.FieldNumber;do {global::System.Collections.Generic.List<Acme.Protoes.G_CardData> tmp = tmpList2;ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpValue= Read((Acme.Protoes.G_CardData)null,reader);ProtoBuf.ProtoReader.EndSubItem(tmpToken,reader);tmp.Add(tmpValue);}while (reader.TryReadFieldHeader(tmpField2));break;}
// Same run-reading pattern as field 12, with G_RuneData elements. tmpField3 is 13 because it is
// taken from reader.FieldNumber when this case is entered.
case 13 // repeated G_RuneData RuneDataList = 13;
:{if(obj==null) {var tmp=new Acme.Protoes.G_TeamData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpList3 = obj.RuneDataList; if(tmpList3 == null) {tmpList3 = new System.Collections.Generic.List<Acme.Protoes.G_RuneData>();} var tmpField3 = reader.FieldNumber;do {global::System.Collections.Generic.List<Acme.Protoes.G_RuneData> tmp = tmpList3;ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpValue= Read((Acme.Protoes.G_RuneData)null,reader);ProtoBuf.ProtoReader.EndSubItem(tmpToken,reader);tmp.Add(tmpValue);}while (reader.TryReadFieldHeader(tmpField3));break;}
// GC_Sys_BroadCastToClient holds one length-delimited Sys_ByteMsgData in field 1 and skips it when
// null. The Sys_ByteMsgData overloads called here do the inner encoding.
default:{if(obj==null) {var tmp=new Acme.Protoes.G_TeamData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}reader.AppendExtensionData(obj); break;}}} if(obj==null) {var tmp=new Acme.Protoes.G_TeamData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}return obj;}static void Write(Acme.Protoes.GC_Sys_BroadCastToClient obj, ProtoBuf.ProtoWriter writer){if(obj.GetType()!=typeof(Acme.Protoes.GC_Sys_BroadCastToClient)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.GC_Sys_BroadCastToClient),obj.GetType());}Acme.Protoes.Sys_ByteMsgData tmpValue3=obj.Data;if (tmpValue3!=null) {ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String,writer);ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(tmpValue3,writer);  Write(tmpValue3,writer);ProtoBuf.ProtoWriter.EndSubItem(token1,writer);}ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);}static Acme.Protoes.GC_Sys_BroadCastToClient Read(Acme.Protoes.GC_Sys_BroadCastToClient obj, ProtoBuf.ProtoReader reader){int num; while((num=reader.ReadFieldHeader())>0){switch(num){case 1 // Sys_ByteMsgData Data = 1;
:{if(obj==null) {var tmp=new Acme.Protoes.GC_Sys_BroadCastToClient();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpValue3 = Read(obj.Data,reader); ProtoBuf.ProtoReader.EndSubItem(token3,reader);
                    // An existing Data instance receives the merged fields; a non-null result
                    // replaces the reference.
                    var obj4=tmpValue3;if (obj4!=null) obj.Data=obj4;break;}
// DisconnectReason is written with WireType.SignedVariant, which is zigzag encoding: -1 becomes 1,
// 1 becomes 2 and -2 becomes 3, so small negative reasons take one byte instead of ten. On read,
// reader.Hint(SignedVariant) is called before ReadInt32 so the varint is zigzag-decoded. Without
// the hint, a received 1 would come back as 1 instead of -1.
default:{if(obj==null) {var tmp=new Acme.Protoes.GC_Sys_BroadCastToClient();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}reader.AppendExtensionData(obj); break;}}} if(obj==null) {var tmp=new Acme.Protoes.GC_Sys_BroadCastToClient();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}return obj;}static void Write(Acme.Protoes.GC_Sys_ReadyToDisconnectClient obj, ProtoBuf.ProtoWriter writer){if(obj.GetType()!=typeof(Acme.Protoes.GC_Sys_ReadyToDisconnectClient)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.GC_Sys_ReadyToDisconnectClient),obj.GetType());}int tmpValue13=obj.DisconnectReason// sint32 DisconnectReason = 1;
;ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.SignedVariant,writer);  ProtoBuf.ProtoWriter.WriteInt32(tmpValue13,writer);ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);}static Acme.Protoes.GC_Sys_ReadyToDisconnectClient Read(Acme.Protoes.GC_Sys_ReadyToDisconnectClient obj, ProtoBuf.ProtoReader reader){int num; while((num=reader.ReadFieldHeader())>0){switch(num){case 1 // sint32 DisconnectReason = 1;
:{if(obj==null) {var tmp=new Acme.Protoes.GC_Sys_ReadyToDisconnectClient();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}reader.Hint(ProtoBuf.WireType.SignedVariant);var tmpValue3=reader.ReadInt32()// 断开原因
;obj.DisconnectReason = tmpValue3;break;}
// Hook_HookData writes its four scalars unconditionally: two int32, then two int64 through
// WriteInt64 as varints. The repeated TC lists follow in fields 11 and 12, each element with its
// own header, and the extension data goes last.
default:{if(obj==null) {var tmp=new Acme.Protoes.GC_Sys_ReadyToDisconnectClient();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}reader.AppendExtensionData(obj); break;}}} if(obj==null) {var tmp=new Acme.Protoes.GC_Sys_ReadyToDisconnectClient();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}return obj;}static void Write(Acme.Protoes.Hook_HookData obj, ProtoBuf.ProtoWriter writer){if(obj.GetType()!=typeof(Acme.Protoes.Hook_HookData)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.Hook_HookData),obj.GetType());}int tmpValue5=obj.CurHookId// int32 CurHookId = 1;
;ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);  ProtoBuf.ProtoWriter.WriteInt32(tmpValue5,writer);int tmpValue6=obj.MyMaxHookId// int32 MyMaxHookId = 2;
;ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer);  ProtoBuf.ProtoWriter.WriteInt32(tmpValue6,writer);long tmpValue7=obj.LastSettleTime_ProductItems// long LastSettleTime_ProductItems = 3;
;ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,writer);  ProtoBuf.ProtoWriter.WriteInt64(tmpValue7,writer);long tmpValue8=obj.LastSettleTime_DropItems// long LastSettleTime_DropItems = 4;
;ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.Variant,writer);  ProtoBuf.ProtoWriter.WriteInt64(tmpValue8,writer);System.Collections.Generic.List<Acme.Protoes.TC> tmpValue12=obj.ProductItems // repeated TC ProductItems = 11;
;if(tmpValue12 != null) {global::System.Collections.Generic.List<Acme.Protoes.TC> tmpList12 = tmpValue12;foreach (Acme.Protoes.TC tmpItem12 in tmpList12) {ProtoBuf.ProtoWriter.WriteFieldHeader(11,ProtoBuf.WireType.String,writer);ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(tmpItem12,writer);  Write(tmpItem12,writer);ProtoBuf.ProtoWriter.EndSubItem(token1,writer);}}System.Collections.Generic.List<Acme.Protoes.TC> tmpValue13=obj.DropItems // repeated TC DropItems = 12;
;if(tmpValue13 != null) {global::System.Collections.Generic.List<Acme.Protoes.TC> tmpList13 = tmpValue13;foreach (Acme.Protoes.TC tmpItem13 in tmpList13) {ProtoBuf.ProtoWriter.WriteFieldHeader(12,ProtoBuf.WireType.String,writer);ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(tmpItem13,writer);  Write(tmpItem13,writer);ProtoBuf.ProtoWriter.EndSubItem(token1,writer);}}ProtoBuf.ProtoWriter.AppendExtensionData(obj,writer);}static Acme.Protoes.Hook_HookData Read(Acme.Protoes.Hook_HookData obj, ProtoBuf.ProtoReader reader){int num; while((num=reader.ReadFieldHeader())>0){switch(num){case 1 // int32 CurHookId = 1;
:{if(obj==null) {var tmp=new Acme.Protoes.Hook_HookData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue5=reader.ReadInt32()// 当前挂机点ID
;obj.CurHookId = tmpValue5;break;}
case 2 // int32 MyMaxHookId = 2;
:{if(obj==null) {var tmp=new Acme.Protoes.Hook_HookData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue6=reader.ReadInt32()// 最大挂机点ID
;obj.MyMaxHookId = tmpValue6;break;}
// The settle-time longs are read with ReadInt64 to pair with WriteInt64 on the same field numbers.
// The two must stay paired, because these values can exceed the int32 range.
case 3 // long LastSettleTime_ProductItems = 3;
:{if(obj==null) {var tmp=new Acme.Protoes.Hook_HookData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue7=reader.ReadInt64()// 上次结算时间（生产）
;obj.LastSettleTime_ProductItems = tmpValue7;break;}
case 4 // long LastSettleTime_DropItems = 4;
:{if(obj==null) {var tmp=new Acme.Protoes.Hook_HookData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpValue8=reader.ReadInt64()// 上次结算时间（掉落）
;obj.LastSettleTime_DropItems = tmpValue8;break;}
// ProductItems reads a run of consecutive field-11 TC elements, each from a null target, so every
// item is a new instance added in wire order.
case 11 // repeated TC ProductItems = 11;
:{if(obj==null) {var tmp=new Acme.Protoes.Hook_HookData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpList12 = obj.ProductItems; if(tmpList12 == null) {tmpList12 = new System.Collections.Generic.List<Acme.Protoes.TC>();} var tmpField12 = reader.FieldNumber;do {global::System.Collections.Generic.List<Acme.Protoes.TC> tmp = tmpList12;ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpValue= Read((Acme.Protoes.TC)null,reader);ProtoBuf.ProtoReader.EndSubItem(tmpToken,reader);tmp.Add(tmpValue);}while (reader.TryReadFieldHeader(tmpField12));break;}
// DropItems uses the same TC type as ProductItems; only the field number, 12 here versus 11,
// decides which list an element lands in.
case 12 // repeated TC DropItems = 12;
:{if(obj==null) {var tmp=new Acme.Protoes.Hook_HookData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}var tmpList13 = obj.DropItems; if(tmpList13 == null) {tmpList13 = new System.Collections.Generic.List<Acme.Protoes.TC>();} var tmpField13 = reader.FieldNumber;do {global::System.Collections.Generic.List<Acme.Protoes.TC> tmp = tmpList13;ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoReader.StartSubItem(reader); var tmpValue= Read((Acme.Protoes.TC)null,reader);ProtoBuf.ProtoReader.EndSubItem(tmpToken,reader);tmp.Add(tmpValue);}while (reader.TryReadFieldHeader(tmpField13));break;}
// The enum is written as field 1 through an explicit switch from member to wire number rather than
// a cast, so the wire numbers 0, 1, 2, 3, 7, 10 and 11 stay fixed whatever the enum's own
// underlying values are.
default:{if(obj==null) {var tmp=new Acme.Protoes.Hook_HookData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}reader.AppendExtensionData(obj); break;}}} if(obj==null) {var tmp=new Acme.Protoes.Hook_HookData();ProtoBuf.ProtoReader.NoteObject(tmp,reader);obj= tmp;}return obj;}static void Write(Acme.Protoes.ItemSrcType obj, ProtoBuf.ProtoWriter writer){ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);switch(obj){case Acme.Protoes.ItemSrcType.None:ProtoBuf.ProtoWriter.WriteInt32((int)0,writer);break;
case Acme.Protoes.ItemSrcType.Test:ProtoBuf.ProtoWriter.WriteInt32((int)1,writer);break;
case Acme.Protoes.ItemSrcType.OpenBox:ProtoBuf.ProtoWriter.WriteInt32((int)2,writer);break;
case Acme.Protoes.ItemSrcType.Carbon:ProtoBuf.ProtoWriter.WriteInt32((int)3,writer);break;
// Player writes 7, leaving wire numbers 4 to 6 and 8 to 9 without a member; the reader below
// throws on any of them.
case Acme.Protoes.ItemSrcType.Player:ProtoBuf.ProtoWriter.WriteInt32((int)7,writer);break;
// Code 10 pairs with case 10 in the reader.
case Acme.Protoes.ItemSrcType.Mail:ProtoBuf.ProtoWriter.WriteInt32((int)10,writer);break;
// Buy is the highest wire number, 11, and the reader's case 11 maps it back.
case Acme.Protoes.ItemSrcType.Buy:ProtoBuf.ProtoWriter.WriteInt32((int)11,writer);break;
// Any enum value without a case, such as an arbitrary integer cast to ItemSrcType, reaches
// ThrowEnumException instead of writing a code the reader cannot map. The Read overload starts
// result at default(ItemSrcType) and reads one raw int32 from the current field; only the seven
// wire numbers listed map to a member.
default:ProtoBuf.ProtoWriter.ThrowEnumException(writer,obj);break;}}static Acme.Protoes.ItemSrcType Read(Acme.Protoes.ItemSrcType obj, ProtoBuf.ProtoReader reader){Acme.Protoes.ItemSrcType result = default(Acme.Protoes.ItemSrcType);int value=reader.ReadInt32();switch(value){case 0:result = (Acme.Protoes.ItemSrcType)Acme.Protoes.ItemSrcType.None;break;
case 1:result = (Acme.Protoes.ItemSrcType)Acme.Protoes.ItemSrcType.Test;break;
case 2:result = (Acme.Protoes.ItemSrcType)Acme.Protoes.ItemSrcType.OpenBox;break;
// Wire numbers 0 to 3 map one-to-one to the first four members, mirroring the first four cases in
// Write.
case 3:result = (Acme.Protoes.ItemSrcType)Acme.Protoes.ItemSrcType.Carbon;break;
// Must match the 7 written for ItemSrcType.Player above, or values will not survive a round
// trip.
case 7:result = (Acme.Protoes.ItemSrcType)Acme.Protoes.ItemSrcType.Player;break;
// Mail is decoded from 10, matching the value Write emits for it.
case 10:result = (Acme.Protoes.ItemSrcType)Acme.Protoes.ItemSrcType.Mail;break;
case 11:result = (Acme.Protoes.ItemSrcType)Acme.Protoes.ItemSrcType.Buy;break;
// Any other number, for example 5, throws rather than yielding an undefined enum value. This
// switch therefore has to list every wire number that Write can produce, and the two switches must
// change together.
default:reader.ThrowEnumException(typeof(Acme.Protoes.ItemSrcType),value);break;}return (Acme.Protoes.ItemSrcType)result;}}}
