/*
 * Converts friend entries, player profiles, card and rune cases and two fight messages to and from
 * the protocol buffer wire format, with explicit code for each field. The nested types form a
 * tree: Friend_FriendData holds a Player_PlayerData, which holds a G_CaseData, which holds lists
 * of G_CaseCardData and G_CaseRuneData, and a G_CardData in turn holds a list of G_CabaData. Each
 * nested message goes into a length-prefixed sub-item between StartSubItem and EndSubItem, around
 * a recursive call to the Write or Read overload that the parameter type selects. Every reader
 * loops over field headers until ReadFieldHeader returns 0, creates its object on the first field
 * when none was passed in, and passes unknown field numbers to AppendExtensionData, which every
 * writer calls last. Enums are translated through fixed tables of wire numbers, and an unmapped
 * value throws.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace Acme.Client
{
    public sealed partial class PbSerializer : TypeModel
    {
        #region ProtoBuf.Serializers.EnumSerializer<Acme.Protoes.Friend_FriendGroup>
        /// <summary>
        /// Members are written as explicit wire numbers, Applying as 1 and Approved as 2, so that
        /// the encoding stays fixed if the enum's underlying values are renumbered. A value outside
        /// these two throws after the header has already been written, which leaves the writer
        /// part-way through the field.
        /// </summary>
        private static void Write(Acme.Protoes.Friend_FriendGroup value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch(value)
            {
            case Acme.Protoes.Friend_FriendGroup.Applying: ProtoWriter.WriteInt32(1, writer); break;
            case Acme.Protoes.Friend_FriendGroup.Approved: ProtoWriter.WriteInt32(2, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, value); break;
            }
        }
        #endregion
        #region ProtoBuf.Serializers.EnumSerializer<Acme.Protoes.Friend_FriendGroup>
        /// <summary>
        /// Reads one varint and maps it back through the same table that Write uses, so 1 gives
        /// Applying and 2 gives Approved. Any other number, such as 3 or 0, reaches
        /// ThrowEnumException, which throws, so the default held in result is never returned for an
        /// unknown wire value.
        /// </summary>
        private static Acme.Protoes.Friend_FriendGroup Read(Acme.Protoes.Friend_FriendGroup value, ProtoReader reader)
        {
            Acme.Protoes.Friend_FriendGroup result = default;
            int raw=reader.ReadInt32();
            switch (raw)
            {
            case 1: result = Acme.Protoes.Friend_FriendGroup.Applying; break;
            case 2: result = Acme.Protoes.Friend_FriendGroup.Approved; break;
            default: reader.ThrowEnumException(typeof(Acme.Protoes.Friend_FriendGroup), raw); break;
            }
            return result;
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.FC_Fight_UseRune>
        /// <summary>
        /// Builds an FC_Fight_UseRune from the current message or sub-item, reading headers until
        /// ReadFieldHeader returns 0 at its end. All six known fields are int32. They may arrive in
        /// any order, and a field that appears twice overwrites its earlier value. If obj is passed
        /// in, fields are merged into that instance; otherwise one is created when the first field
        /// is seen.
        /// </summary>
        private static Acme.Protoes.FC_Fight_UseRune Read(Acme.Protoes.FC_Fight_UseRune obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                int value;
                switch(field)
                {
                case 1:
                    // Creation happens inside every case so that a caller-supplied instance is
                    // never replaced. NoteObject registers the new object with the reader before
                    // any of its fields are filled in.
                    if (obj == null) { Acme.Protoes.FC_Fight_UseRune created = new Acme.Protoes.FC_Fight_UseRune(); ProtoReader.NoteObject(created, reader); obj = created; }
                    // With this hint, a varint for the field is zigzag-decoded: a raw varint 3
                    // becomes -2 and 4 becomes 2, so small negative values stay short on the wire.
                    // The other readers in this class read plain int32 varints without this hint.
                    reader.Hint(WireType.SignedVariant);
                    value = reader.ReadInt32();
                    obj.ErrCode = value;
                    break;
                case 2:
                    if (obj == null) { Acme.Protoes.FC_Fight_UseRune created = new Acme.Protoes.FC_Fight_UseRune(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.Hint(WireType.SignedVariant);
                    value = reader.ReadInt32();
                    obj.SeaterId = value;
                    break;
                case 3:
                    if (obj == null) { Acme.Protoes.FC_Fight_UseRune created = new Acme.Protoes.FC_Fight_UseRune(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.Hint(WireType.SignedVariant);
                    value = reader.ReadInt32();
                    obj.CabaId = value;
                    break;
                case 4:
                    if (obj == null) { Acme.Protoes.FC_Fight_UseRune created = new Acme.Protoes.FC_Fight_UseRune(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.Hint(WireType.SignedVariant);
                    value = reader.ReadInt32();
                    obj.TarChaId = value;
                    break;
                case 5:
                    if (obj == null) { Acme.Protoes.FC_Fight_UseRune created = new Acme.Protoes.FC_Fight_UseRune(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.Hint(WireType.SignedVariant);
                    value = reader.ReadInt32();
                    obj.ActiveTime = value;
                    break;
                case 6:
                    if (obj == null) { Acme.Protoes.FC_Fight_UseRune created = new Acme.Protoes.FC_Fight_UseRune(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.Hint(WireType.SignedVariant);
                    value = reader.ReadInt32();
                    obj.ToCDTime = value;
                    break;
                // Any field number other than 1 to 6 lands here. AppendExtensionData consumes the
                // field's payload, which keeps the loop aligned with the next header, and passes
                // the field into obj's extension storage instead of dropping it.
                default:
                    if (obj == null) { Acme.Protoes.FC_Fight_UseRune created = new Acme.Protoes.FC_Fight_UseRune(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            // obj is still null at this point only when the message had no fields at all, for
            // example a zero-length sub-item. The caller then gets a fresh instance with default
            // values rather than null.
            if (obj == null) { Acme.Protoes.FC_Fight_UseRune created = new Acme.Protoes.FC_Fight_UseRune(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.Fight_ChaTransferData>
        /// <summary>
        /// Writes the three int32 fields in ascending order, each one unconditionally, so a value
        /// of 0 still costs a header byte plus a one-byte varint. Plain Variant encoding is used,
        /// so a negative value such as -1 takes ten bytes; this matches Read below, which decodes
        /// without a zigzag hint. obj must not be null, because the subtype check calls GetType on
        /// it first.
        /// </summary>
        private static void Write(Acme.Protoes.Fight_ChaTransferData obj, ProtoWriter writer)
        {
            // Only the exact declared type is accepted. A derived instance is rejected through
            // ThrowUnexpectedSubtype instead of being written as if it were the base type with
            // only these fields.
            if (obj.GetType()!=typeof(Acme.Protoes.Fight_ChaTransferData)) { TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.Fight_ChaTransferData), obj.GetType()); }
            int chaId=obj.ChaId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
            ProtoWriter.WriteInt32(chaId, writer);
            int transferToPos=obj.TransferToPos;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant,writer);
            ProtoWriter.WriteInt32(transferToPos, writer);
            int transferTime=obj.TransferTime;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant,writer);
            ProtoWriter.WriteInt32(transferTime, writer);
            // Written after all the known fields, so that any unknown fields Read stored on the
            // object go back out with it on a round trip.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.Fight_ChaTransferData>
        /// <summary>
        /// Uses the same loop as the other readers: headers until 0, lazy creation and unknown
        /// numbers kept as extension data. No SignedVariant hint is given, so values are decoded
        /// exactly as Write encodes them, and a field that appears twice keeps its last value.
        /// </summary>
        private static Acme.Protoes.Fight_ChaTransferData Read(Acme.Protoes.Fight_ChaTransferData obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                int value;
                switch(field)
                {
                case 1:
                    if (obj == null) { Acme.Protoes.Fight_ChaTransferData created = new Acme.Protoes.Fight_ChaTransferData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    value = reader.ReadInt32();
                    obj.ChaId = value;
                    break;
                case 2:
                    if (obj == null) { Acme.Protoes.Fight_ChaTransferData created = new Acme.Protoes.Fight_ChaTransferData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    value = reader.ReadInt32();
                    obj.TransferToPos = value;
                    break;
                case 3:
                    if (obj == null) { Acme.Protoes.Fight_ChaTransferData created = new Acme.Protoes.Fight_ChaTransferData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    value = reader.ReadInt32();
                    obj.TransferTime = value;
                    break;
                default:
                    if (obj == null) { Acme.Protoes.Fight_ChaTransferData created = new Acme.Protoes.Fight_ChaTransferData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null) { Acme.Protoes.Fight_ChaTransferData created = new Acme.Protoes.Fight_ChaTransferData(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.Friend_FriendData>
        /// <summary>
        /// The nested PlayerData is optional and is left out entirely when null. The group is
        /// always written after it, as field 2.
        /// </summary>
        private static void Write(Acme.Protoes.Friend_FriendData obj, ProtoWriter writer)
        {
            if (obj.GetType()!=typeof(Acme.Protoes.Friend_FriendData)) { TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.Friend_FriendData), obj.GetType()); }
            Acme.Protoes.Player_PlayerData playerData=obj.PlayerData;
            if (playerData!=null)
            {
                // Nested messages use WireType.String, the length-delimited wire type.
                // StartSubItem opens a region whose length prefix EndSubItem fills in afterwards,
                // so the recursive Write for Player_PlayerData must run between these two calls
                // and in that order.
                ProtoWriter.WriteFieldHeader(1, WireType.String,writer);
                SubItemToken token = ProtoWriter.StartSubItem(playerData, writer);
                Write(playerData, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            Acme.Protoes.Friend_FriendGroup friendGroup=obj.FriendGroup;
            // The group is always written, even when it holds the enum's default. A default that
            // is not Applying or Approved throws here, so a friend entry cannot be serialized until
            // a valid group has been set.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant,writer);
            switch(friendGroup)
            {
            case Acme.Protoes.Friend_FriendGroup.Applying: ProtoWriter.WriteInt32(1, writer); break;
            case Acme.Protoes.Friend_FriendGroup.Approved: ProtoWriter.WriteInt32(2, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, friendGroup); break;
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.Friend_FriendData>
        /// <summary>
        /// group lives outside the loop and starts at the enum default. It is copied into obj only
        /// when field 2 arrives, so a message without field 2 leaves obj.FriendGroup as it was, or
        /// at its default on a new instance.
        /// </summary>
        private static Acme.Protoes.Friend_FriendData Read(Acme.Protoes.Friend_FriendData obj, ProtoReader reader)
        {
            Acme.Protoes.Friend_FriendGroup group=default(Acme.Protoes.Friend_FriendGroup);
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                switch(field)
                {
                case 1:
                    if (obj == null) { Acme.Protoes.Friend_FriendData created = new Acme.Protoes.Friend_FriendData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    // The existing PlayerData is passed into the nested Read, so if field 1
                    // appears twice, the second record merges into the same instance instead of
                    // replacing it. This follows protobuf's rule for a singular message field that
                    // is repeated.
                    Acme.Protoes.Player_PlayerData current=obj.PlayerData;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested Read's header loop stops at the sub-item boundary.
                    // EndSubItem then checks the position and restores the outer limit.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    Acme.Protoes.Player_PlayerData read=Read(current,reader);
                    ProtoReader.EndSubItem(token,reader);
                    Acme.Protoes.Player_PlayerData playerData=read;
                    if (playerData!=null)
                    {
                        obj.PlayerData=playerData;
                    }
                    break;
                case 2:
                    if (obj == null) { Acme.Protoes.Friend_FriendData created = new Acme.Protoes.Friend_FriendData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    // Uses the same table as the standalone enum reader: raw 2 sets Approved, and
                    // an unknown value such as 5 throws before obj.FriendGroup is changed.
                    int raw=reader.ReadInt32();
                    switch (raw)
                    {
                    case 1: group = Acme.Protoes.Friend_FriendGroup.Applying; break;
                    case 2: group = Acme.Protoes.Friend_FriendGroup.Approved; break;
                    default: reader.ThrowEnumException(typeof(Acme.Protoes.Friend_FriendGroup), raw); break;
                    }
                    obj.FriendGroup=group;
                    break;
                default:
                    if (obj == null) { Acme.Protoes.Friend_FriendData created = new Acme.Protoes.Friend_FriendData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null) { Acme.Protoes.Friend_FriendData created = new Acme.Protoes.Friend_FriendData(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.G_CabaData>
        /// <summary>
        /// Writes three int32 fields unconditionally, in the order 1, 2, 3. The message has no
        /// nested data and is written from G_CardData once for each element of its list.
        /// </summary>
        private static void Write(Acme.Protoes.G_CabaData obj, ProtoWriter writer)
        {
            if (obj.GetType()!=typeof(Acme.Protoes.G_CabaData)) { TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_CabaData), obj.GetType()); }
            int slotId=obj.SlotId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
            ProtoWriter.WriteInt32(slotId, writer);
            int cabalaId=obj.CabalaId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant,writer);
            ProtoWriter.WriteInt32(cabalaId, writer);
            int cabalaLevel=obj.CabalaLevel;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant,writer);
            ProtoWriter.WriteInt32(cabalaLevel, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.G_CabaData>
        /// <summary>
        /// Reads the three int32 fields in any order; a repeated field keeps its last value. Field
        /// numbers other than 1 to 3 are kept as extension data, and a message with no fields still
        /// returns a new instance.
        /// </summary>
        private static Acme.Protoes.G_CabaData Read(Acme.Protoes.G_CabaData obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                int value;
                switch(field)
                {
                case 1:
                    if (obj == null) { Acme.Protoes.G_CabaData created = new Acme.Protoes.G_CabaData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    value = reader.ReadInt32();
                    obj.SlotId = value;
                    break;
                case 2:
                    if (obj == null) { Acme.Protoes.G_CabaData created = new Acme.Protoes.G_CabaData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    value = reader.ReadInt32();
                    obj.CabalaId = value;
                    break;
                case 3:
                    if (obj == null) { Acme.Protoes.G_CabaData created = new Acme.Protoes.G_CabaData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    value = reader.ReadInt32();
                    obj.CabalaLevel = value;
                    break;
                default:
                    if (obj == null) { Acme.Protoes.G_CabaData created = new Acme.Protoes.G_CabaData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null) { Acme.Protoes.G_CabaData created = new Acme.Protoes.G_CabaData(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.G_CardData>
        /// <summary>
        /// obj must be non-null and of exactly this type. CardEid is a 64-bit varint, so an id up
        /// to long.MaxValue fits in at most nine bytes, while a negative id takes ten. CardLevel is
        /// then always written as field 2.
        /// </summary>
        private static void Write(Acme.Protoes.G_CardData obj, ProtoWriter writer)
        {
            if (obj.GetType()!=typeof(Acme.Protoes.G_CardData)) { TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_CardData), obj.GetType()); }
            long cardEid=obj.CardEid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
            ProtoWriter.WriteInt64(cardEid, writer);
            int cardLevel=obj.CardLevel;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant,writer);
            ProtoWriter.WriteInt32(cardLevel, writer);
            List<Acme.Protoes.G_CabaData> cabaDataList=obj.CabaDataList;
            if (cabaDataList!=null)
            {
                // Each element becomes its own field-3 record with its own length prefix; the list
                // is not packed. An empty list writes nothing, so on the wire it cannot be told
                // apart from a null list. Elements must be non-null, because Write calls GetType
                // on each of them.
                foreach (Acme.Protoes.G_CabaData item in cabaDataList)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String,writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.G_CardData>
        /// <summary>
        /// Separate locals hold the 64-bit and 32-bit values. intValue is also used in case 3 to
        /// hold the field number for the loop that reads the repeated elements.
        /// </summary>
        private static Acme.Protoes.G_CardData Read(Acme.Protoes.G_CardData obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                long longValue;
                int intValue;
                switch(field)
                {
                case 1:
                    if (obj == null) { Acme.Protoes.G_CardData created = new Acme.Protoes.G_CardData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    longValue = reader.ReadInt64();
                    obj.CardEid = longValue;
                    break;
                case 2:
                    if (obj == null) { Acme.Protoes.G_CardData created = new Acme.Protoes.G_CardData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    intValue = reader.ReadInt32();
                    obj.CardLevel = intValue;
                    break;
                case 3:
                    if (obj == null) { Acme.Protoes.G_CardData created = new Acme.Protoes.G_CardData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    List<Acme.Protoes.G_CabaData> list=obj.CabaDataList;
                    if (list==null) { list=new List<Acme.Protoes.G_CabaData>(); }
                    // FieldNumber is the number of the header the outer loop has just read, 3
                    // here. It is saved so that the loop below can recognise further elements of
                    // the same list.
                    intValue = reader.FieldNumber;
                    // A do-while loop is used because the outer loop has already consumed the
                    // first element's header. TryReadFieldHeader consumes the next header only
                    // when it has the same number, so a run of consecutive field-3 records, such
                    // as three in a row, is read in one pass, and a different number is left for
                    // the outer ReadFieldHeader.
                    do
                    {
                        List<Acme.Protoes.G_CabaData> target = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // A null target is passed for every element, so each record produces a new
                        // G_CabaData instead of merging into an earlier one.
                        Acme.Protoes.G_CabaData item=Read((Acme.Protoes.G_CabaData)null, reader);
                        ProtoReader.EndSubItem(token,reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(intValue));
                    break;
                default:
                    if (obj == null) { Acme.Protoes.G_CardData created = new Acme.Protoes.G_CardData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            // Guarantees a non-null result even for a card message with no fields. CardEid and
            // CardLevel then stay at their defaults.
            if (obj == null) { Acme.Protoes.G_CardData created = new Acme.Protoes.G_CardData(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.G_CaseCardData>
        /// <summary>
        /// Position is always written as field 1, and CardData is written as a length-delimited
        /// field 2 only when it is non-null. obj must be non-null and of exactly this type.
        /// </summary>
        private static void Write(Acme.Protoes.G_CaseCardData obj, ProtoWriter writer)
        {
            if (obj.GetType()!=typeof(Acme.Protoes.G_CaseCardData)) { TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_CaseCardData), obj.GetType()); }
            int position=obj.Position;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
            ProtoWriter.WriteInt32(position, writer);
            Acme.Protoes.G_CardData cardData=obj.CardData;
            if (cardData!=null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String,writer);
                SubItemToken token = ProtoWriter.StartSubItem(cardData, writer);
                Write(cardData, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.G_CaseCardData>
        /// <summary>
        /// Reads a position and an optional card. Field numbers other than 1 and 2 are kept as
        /// extension data, and an empty message returns a new instance.
        /// </summary>
        private static Acme.Protoes.G_CaseCardData Read(Acme.Protoes.G_CaseCardData obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                switch(field)
                {
                case 1:
                    if (obj == null) { Acme.Protoes.G_CaseCardData created = new Acme.Protoes.G_CaseCardData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    int position=reader.ReadInt32();
                    obj.Position = position;
                    break;
                case 2:
                    if (obj == null) { Acme.Protoes.G_CaseCardData created = new Acme.Protoes.G_CaseCardData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    // Passing the current CardData means that repeated field-2 records all fill
                    // one G_CardData. A later record's CardEid and CardLevel overwrite the earlier
                    // ones.
                    Acme.Protoes.G_CardData current=obj.CardData;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    Acme.Protoes.G_CardData read=Read(current,reader);
                    ProtoReader.EndSubItem(token,reader);
                    Acme.Protoes.G_CardData cardData=read;
                    if (cardData!=null)
                    {
                        obj.CardData=cardData;
                    }
                    break;
                default:
                    if (obj == null) { Acme.Protoes.G_CaseCardData created = new Acme.Protoes.G_CaseCardData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null) { Acme.Protoes.G_CaseCardData created = new Acme.Protoes.G_CaseCardData(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.G_CaseData>
        /// <summary>
        /// Uses field numbers 1, 3 and 4 and never writes 2; a field 2 received by Read is kept as
        /// extension data. Both lists are written element by element, all card entries first and
        /// then all rune entries.
        /// </summary>
        private static void Write(Acme.Protoes.G_CaseData obj, ProtoWriter writer)
        {
            if (obj.GetType()!=typeof(Acme.Protoes.G_CaseData)) { TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_CaseData), obj.GetType()); }
            // A null name writes nothing. When reading, an absent name or a null string leaves
            // CaseName unchanged.
            string caseName=obj.CaseName;
            if (caseName!=null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String,writer);
                ProtoWriter.WriteString(caseName, writer);
            }
            List<Acme.Protoes.G_CaseCardData> cardList=obj.CaseCardDataList;
            if (cardList!=null)
            {
                foreach (Acme.Protoes.G_CaseCardData item in cardList)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String,writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<Acme.Protoes.G_CaseRuneData> runeList=obj.CaseRuneDataList;
            if (runeList!=null)
            {
                foreach (Acme.Protoes.G_CaseRuneData item in runeList)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String,writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.G_CaseData>
        /// <summary>
        /// Reads the name and both lists. Card and rune records may be interleaved on the wire; the
        /// outer loop re-enters case 3 or case 4 for each run of consecutive records with the same
        /// number.
        /// </summary>
        private static Acme.Protoes.G_CaseData Read(Acme.Protoes.G_CaseData obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                string text;
                switch(field)
                {
                case 1:
                    if (obj == null) { Acme.Protoes.G_CaseData created = new Acme.Protoes.G_CaseData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    text = reader.ReadString();
                    if (text!=null)
                    {
                        obj.CaseName=text;
                    }
                    break;
                case 3:
                    if (obj == null) { Acme.Protoes.G_CaseData created = new Acme.Protoes.G_CaseData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    List<Acme.Protoes.G_CaseCardData> cardList=obj.CaseCardDataList;
                    if (cardList==null) { cardList=new List<Acme.Protoes.G_CaseCardData>(); }
                    // fieldNumber is declared here but assigned again in case 4. Both cases share
                    // one switch scope, so case 4 takes its value from its own header and not from
                    // an earlier list.
                    int fieldNumber = reader.FieldNumber; 
                    do
                    {
                        List<Acme.Protoes.G_CaseCardData> target = cardList;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Every card entry is read into a new instance, because a null target is
                        // passed. Two records for the same position therefore stay as two separate
                        // elements.
                        Acme.Protoes.G_CaseCardData item=Read((Acme.Protoes.G_CaseCardData)null, reader);
                        ProtoReader.EndSubItem(token,reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 4:
                    if (obj == null) { Acme.Protoes.G_CaseData created = new Acme.Protoes.G_CaseData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    List<Acme.Protoes.G_CaseRuneData> runeList=obj.CaseRuneDataList;
                    if (runeList==null) { runeList=new List<Acme.Protoes.G_CaseRuneData>(); }
                    fieldNumber = reader.FieldNumber; 
                    // Groups consecutive field-4 records in the same way as the card loop above,
                    // creating a new G_CaseRuneData for each record.
                    do
                    {
                        List<Acme.Protoes.G_CaseRuneData> target = runeList;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Acme.Protoes.G_CaseRuneData item=Read((Acme.Protoes.G_CaseRuneData)null, reader);
                        ProtoReader.EndSubItem(token,reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    if (obj == null) { Acme.Protoes.G_CaseData created = new Acme.Protoes.G_CaseData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null) { Acme.Protoes.G_CaseData created = new Acme.Protoes.G_CaseData(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.G_CaseRuneData>
        /// <summary>
        /// Mirrors the card-entry writer: Position is always written as field 1, and RuneData is
        /// written as a length-delimited field 2 only when non-null, through the Write overload
        /// that its G_RuneData type selects.
        /// </summary>
        private static void Write(Acme.Protoes.G_CaseRuneData obj, ProtoWriter writer)
        {
            if (obj.GetType()!=typeof(Acme.Protoes.G_CaseRuneData)) { TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_CaseRuneData), obj.GetType()); }
            int position=obj.Position;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
            ProtoWriter.WriteInt32(position, writer);
            Acme.Protoes.G_RuneData runeData=obj.RuneData;
            if (runeData!=null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String,writer);
                SubItemToken token = ProtoWriter.StartSubItem(runeData, writer);
                Write(runeData, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.G_CaseRuneData>
        /// <summary>
        /// Reads a position and an optional rune. Field numbers other than 1 and 2 are kept as
        /// extension data, and an empty message returns a new instance.
        /// </summary>
        private static Acme.Protoes.G_CaseRuneData Read(Acme.Protoes.G_CaseRuneData obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                switch(field)
                {
                case 1:
                    if (obj == null) { Acme.Protoes.G_CaseRuneData created = new Acme.Protoes.G_CaseRuneData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    int position=reader.ReadInt32();
                    obj.Position = position;
                    break;
                case 2:
                    if (obj == null) { Acme.Protoes.G_CaseRuneData created = new Acme.Protoes.G_CaseRuneData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    // Passing the existing RuneData lets a repeated field 2 merge into the same
                    // instance instead of replacing it.
                    Acme.Protoes.G_RuneData current=obj.RuneData;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    Acme.Protoes.G_RuneData read=Read(current,reader);
                    ProtoReader.EndSubItem(token,reader);
                    Acme.Protoes.G_RuneData runeData=read;
                    if (runeData!=null)
                    {
                        obj.RuneData=runeData;
                    }
                    break;
                default:
                    if (obj == null) { Acme.Protoes.G_CaseRuneData created = new Acme.Protoes.G_CaseRuneData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null) { Acme.Protoes.G_CaseRuneData created = new Acme.Protoes.G_CaseRuneData(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.Player_PlayerData>
        /// <summary>
        /// Writes fields 2 to 12 in ascending order and skips numbers 1, 7 and 10. Strings and the
        /// nested case data are written only when non-null. The six ints, bool and status values
        /// are always written, so even a zeroed profile produces headers for HeadId, PlayerLv, Cup,
        /// IsLocked, PlayerStatus and KingLevel.
        /// </summary>
        private static void Write(Acme.Protoes.Player_PlayerData obj, ProtoWriter writer)
        {
            if (obj.GetType()!=typeof(Acme.Protoes.Player_PlayerData)) { TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.Player_PlayerData), obj.GetType()); }
            string playerId=obj.PlayerId;
            if (playerId!=null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String,writer);
                ProtoWriter.WriteString(playerId, writer);
            }
            int headId=obj.HeadId;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant,writer);
            ProtoWriter.WriteInt32(headId, writer);
            string nickName=obj.NickName;
            if (nickName!=null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String,writer);
                ProtoWriter.WriteString(nickName, writer);
            }
            int playerLv=obj.PlayerLv;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant,writer);
            ProtoWriter.WriteInt32(playerLv, writer);
            int cup=obj.Cup;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant,writer);
            ProtoWriter.WriteInt32(cup, writer);
            bool isLocked=obj.IsLocked;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant,writer);
            // The bool is written as a varint, 1 for true and 0 for false.
            ProtoWriter.WriteBoolean(isLocked, writer);
            Acme.Protoes.PlayerStatus playerStatus=obj.PlayerStatus;
            // Status values map to wire numbers spaced 10 apart: Offline is 0, OutLobby 10,
            // InLobby 20 and Fighting 30. The header is written before the switch, so an unmapped
            // value throws after the header is already in the output.
            ProtoWriter.WriteFieldHeader(9, WireType.Variant,writer);
            switch(playerStatus)
            {
            case Acme.Protoes.PlayerStatus.Offline: ProtoWriter.WriteInt32(0, writer); break;
            case Acme.Protoes.PlayerStatus.OutLobby: ProtoWriter.WriteInt32(10, writer); break;
            case Acme.Protoes.PlayerStatus.InLobby: ProtoWriter.WriteInt32(20, writer); break;
            case Acme.Protoes.PlayerStatus.Fighting: ProtoWriter.WriteInt32(30, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, playerStatus); break;
            }
            Acme.Protoes.G_CaseData caseData=obj.CaseData;
            if (caseData!=null)
            {
                // When present, the case data carries its whole tree, meaning the name, the card
                // entries and the rune entries, inside one length-prefixed field 11.
                ProtoWriter.WriteFieldHeader(11, WireType.String,writer);
                SubItemToken token = ProtoWriter.StartSubItem(caseData, writer);
                Write(caseData, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            int kingLevel=obj.KingLevel;
            ProtoWriter.WriteFieldHeader(12, WireType.Variant,writer);
            ProtoWriter.WriteInt32(kingLevel, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        #endregion
        #region ProtoBuf.Serializers.ClassSerializer<Acme.Protoes.Player_PlayerData>
        /// <summary>
        /// status is kept across loop iterations and copied into obj only when field 9 arrives. A
        /// profile without field 9 keeps whatever PlayerStatus obj already had.
        /// </summary>
        private static Acme.Protoes.Player_PlayerData Read(Acme.Protoes.Player_PlayerData obj, ProtoReader reader)
        {
            Acme.Protoes.PlayerStatus status=default(Acme.Protoes.PlayerStatus);
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                int value;
                string text;
                switch(field)
                {
                case 2:
                    if (obj == null) { Acme.Protoes.Player_PlayerData created = new Acme.Protoes.Player_PlayerData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    text = reader.ReadString();
                    if (text!=null)
                    {
                        obj.PlayerId=text;
                    }
                    break;
                case 3:
                    if (obj == null) { Acme.Protoes.Player_PlayerData created = new Acme.Protoes.Player_PlayerData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    value = reader.ReadInt32();
                    obj.HeadId = value;
                    break;
                case 4:
                    if (obj == null) { Acme.Protoes.Player_PlayerData created = new Acme.Protoes.Player_PlayerData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    text = reader.ReadString();
                    if (text!=null)
                    {
                        obj.NickName=text;
                    }
                    break;
                case 5:
                    if (obj == null) { Acme.Protoes.Player_PlayerData created = new Acme.Protoes.Player_PlayerData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    value = reader.ReadInt32();
                    obj.PlayerLv = value;
                    break;
                case 6:
                    if (obj == null) { Acme.Protoes.Player_PlayerData created = new Acme.Protoes.Player_PlayerData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    value = reader.ReadInt32();
                    obj.Cup = value;
                    break;
                case 8:
                    if (obj == null) { Acme.Protoes.Player_PlayerData created = new Acme.Protoes.Player_PlayerData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    // Any nonzero varint is read as true, matching the encoding Write uses for
                    // IsLocked.
                    obj.IsLocked = reader.ReadBoolean();
                    break;
                case 9:
                    if (obj == null) { Acme.Protoes.Player_PlayerData created = new Acme.Protoes.Player_PlayerData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    value = reader.ReadInt32();
                    // This is the reverse of the Write table: raw 20 gives InLobby. A value
                    // between two entries, such as 15, is not rounded to a neighbour; it throws
                    // through ThrowEnumException.
                    switch (value)
                    {
                    case 0: status = Acme.Protoes.PlayerStatus.Offline; break;
                    case 10: status = Acme.Protoes.PlayerStatus.OutLobby; break;
                    case 20: status = Acme.Protoes.PlayerStatus.InLobby; break;
                    case 30: status = Acme.Protoes.PlayerStatus.Fighting; break;
                    default: reader.ThrowEnumException(typeof(Acme.Protoes.PlayerStatus), value); break;
                    }
                    obj.PlayerStatus=status;
                    break;
                case 11:
                    if (obj == null) { Acme.Protoes.Player_PlayerData created = new Acme.Protoes.Player_PlayerData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    // The existing case data is passed into the nested Read, so a second field 11
                    // is read into the same G_CaseData. A name in the later record replaces the
                    // earlier one.
                    Acme.Protoes.G_CaseData current=obj.CaseData;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    Acme.Protoes.G_CaseData read=Read(current,reader);
                    ProtoReader.EndSubItem(token,reader);
                    if (read!=null)
                    {
                        obj.CaseData=read;
                    }
                    break;
                case 12:
                    if (obj == null) { Acme.Protoes.Player_PlayerData created = new Acme.Protoes.Player_PlayerData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    value = reader.ReadInt32();
                    obj.KingLevel = value;
                    break;
                // Numbers this reader does not map, including 1, 7 and 10 that Write skips, come
                // here and are kept as extension data.
                default:
                    if (obj == null) { Acme.Protoes.Player_PlayerData created = new Acme.Protoes.Player_PlayerData(); ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            // A profile message with no fields still yields a non-null instance. Friend_FriendData
            // relies on this when it checks the nested result before assigning it.
            if (obj == null) { Acme.Protoes.Player_PlayerData created = new Acme.Protoes.Player_PlayerData(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        #endregion
    }
}
