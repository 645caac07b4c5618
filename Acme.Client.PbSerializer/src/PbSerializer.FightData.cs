/*
 * Converts the fight-state message types to and from the protobuf wire format through
 * protobuf-net, with one Write and one Read overload per type. Each Write rejects subclasses and
 * emits the known fields in ascending field-number order. It frames each nested message with
 * StartSubItem and EndSubItem around a call to the matching overload, and appends preserved
 * unknown fields last. Each Read loops over field headers, creates its target on the first field,
 * merges nested messages into objects already present and appends repeated entries. Summoner data
 * nests seat, fee, card, character and rune data; seat data nests player and team data; game data
 * nests the managed random state.
 */
namespace Acme.Client
{
    using ProtoBuf;
    using ProtoBuf.Meta;

    using System;
    
    /// <summary>
    /// Class PbSerializer.
    /// </summary>
    public sealed partial class PbSerializer : TypeModel
    {
        /// <summary>
        /// Writes one card entry. AutoId, Tid and Lv always go out as varint fields 1 to 3, then
        /// CabaDataList adds one length-delimited field 4 per element, each encoded by the
        /// G_CabaData overload of Write. For example, AutoId 7 and Tid 300 produce the bytes 0x08
        /// 0x07 0x10 0xAC 0x02. The parent writers frame the whole card inside a sub-item before
        /// calling this.
        /// </summary>
        private static void Write(Acme.Protoes.G_Fight_CardData a, ProtoWriter b)
        {
            SubItemToken token;
            // Calling GetType on a null card throws NullReferenceException here, before any byte
            // is written. The list loops in the parent writers pass each element straight in
            // without a null check, so the lists must not hold null entries.
            Type type = a.GetType();
            // The comparison is exact. An instance of a type derived from G_Fight_CardData reaches
            // ThrowUnexpectedSubtype, and the write stops with an exception.
            if (type != typeof(Acme.Protoes.G_Fight_CardData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_CardData), type);
            }
            int autoId = a.AutoId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(autoId, b);
            int tid = a.Tid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(tid, b);
            int lv = a.Lv;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(lv, b);
            // Field 4 is repeated. Each element becomes its own tagged entry in list order, and
            // the reader adds them back in that same order.
            System.Collections.Generic.List<Acme.Protoes.G_CabaData> cabaDataList = a.CabaDataList;
            if (cabaDataList != null)
            {
                System.Collections.Generic.List<Acme.Protoes.G_CabaData> list2 = cabaDataList;
                // Enumerating a List throws InvalidOperationException if the list changes during
                // the loop, so the list must stay unchanged while a write is in progress.
                foreach (Acme.Protoes.G_CabaData data2 in list2)
                {
                    // Field 4 with the length-delimited wire type has the header (4 << 3) | 2 =
                    // 34.
                    ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                    // The token ties this element's length prefix to the EndSubItem call after the
                    // nested Write. Every StartSubItem must be closed before the next field header
                    // is written.
                    token = ProtoWriter.StartSubItem(data2, b);
                    Write(data2, b);
                    ProtoWriter.EndSubItem(token, b);
                }
            }
            // Extension data kept from an earlier read is written after field 4, so unknown fields
            // survive a read-then-write pass.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads one card. When a is non-null the fields merge into it; otherwise a card is created
        /// on the first field. The returned object is the one the caller must keep. Scalars take
        /// the last value seen, and field 4 entries are decoded one by one and added in wire order.
        /// </summary>
        private static Acme.Protoes.G_Fight_CardData Read(Acme.Protoes.G_Fight_CardData a, ProtoReader b)
        {
            int num;
            // A header value of 0 ends the loop at the end of the enclosing sub-item, so this
            // method consumes exactly the bytes of one card and leaves the parent's next field
            // unread.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                int num2;
                SubItemToken token;
                Acme.Protoes.G_Fight_CardData obj3;
                switch (num)
                {
                    case 1:
                        // Every case repeats the same lazy creation, so a is non-null before any
                        // property is set, whatever field arrives first.
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_CardData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        // ReadInt32 decodes the varint. For example, the wire bytes 0xAC 0x02
                        // yield 300, which then replaces any earlier AutoId.
                        num2 = b.ReadInt32();
                        a.AutoId = num2;
                        break;

                    case 2:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_CardData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        num2 = b.ReadInt32();
                        a.Tid = num2;
                        break;

                    case 3:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_CardData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        num2 = b.ReadInt32();
                        a.Lv = num2;
                        break;

                    case 4:
                        {
                            if (object.ReferenceEquals(a, null))
                            {
                                obj3 = new Acme.Protoes.G_Fight_CardData();
                                ProtoReader.NoteObject(obj3, b);
                                a = obj3;
                            }
                            // The caba list is taken from the card. When it is null, a new list is
                            // made for the entries, and elements are added after whatever the list
                            // already holds.
                            System.Collections.Generic.List<Acme.Protoes.G_CabaData> cabaDataList = a.CabaDataList;
                            if (cabaDataList == null)
                            {
                                cabaDataList = new System.Collections.Generic.List<Acme.Protoes.G_CabaData>();
                            }
                            // num2 records the current field number, 4, so the do-while keeps
                            // taking entries only while the next header is also field 4.
                            num2 = b.FieldNumber;
                            do
                            {
                                System.Collections.Generic.List<Acme.Protoes.G_CabaData> list3 = cabaDataList;
                                token = ProtoReader.StartSubItem(b);
                                // Passing null makes the G_CabaData reader produce a separate
                                // object for each entry instead of merging into an earlier one.
                                Acme.Protoes.G_CabaData data3 = Read((Acme.Protoes.G_CabaData)null, b);
                                ProtoReader.EndSubItem(token, b);
                                list3.Add(data3);
                            }
                            while (b.TryReadFieldHeader(num2));
                            break;
                        }

                    // Any other field number, such as 5, is kept as extension data on the card,
                    // and Write later emits it again through AppendExtensionData.
                    default:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_CardData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            // With no fields at all and a null a, the loop never creates an object. This step
            // still hands back a new empty card.
            if (object.ReferenceEquals(a, null))
            {
                Acme.Protoes.G_Fight_CardData obj4 = new Acme.Protoes.G_Fight_CardData();
                ProtoReader.NoteObject(obj4, b);
                a = obj4;
            }
            return a;
        }

        /// <summary>
        /// Writes one character. ChaId, ChaPos, Hp, MaxHp, BornTime and SacrificeTime go out as
        /// varints and IsBorn as a bool, followed by the cabala list and the optional transfer data
        /// as nested messages. The field numbers used are 1, 3, 11 to 15, 21 and 22; numbers 2 and
        /// 4 to 10 are never written here.
        /// </summary>
        private static void Write(Acme.Protoes.G_Fight_ChaData a, ProtoWriter b)
        {
            SubItemToken token;
            Type type = a.GetType();
            if (type != typeof(Acme.Protoes.G_Fight_ChaData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_ChaData), type);
            }
            int chaId = a.ChaId;
            // Field 1 as a varint has the header byte 0x08. Field 3 below uses 0x18.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(chaId, b);
            int chaPos = a.ChaPos;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(chaPos, b);
            int hp = a.Hp;
            // Field 11 as a varint has the header (11 << 3) | 0 = 88, which still fits in one
            // byte. Every header up to field 15 fits in a single byte.
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
            ProtoWriter.WriteInt32(hp, b);
            int maxHp = a.MaxHp;
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
            ProtoWriter.WriteInt32(maxHp, b);
            int bornTime = a.BornTime;
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, b);
            ProtoWriter.WriteInt32(bornTime, b);
            bool isBorn = a.IsBorn;
            // IsBorn is always written, even when false, as field 14 with header byte 112.
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
            ProtoWriter.WriteBoolean(isBorn, b);
            int sacrificeTime = a.SacrificeTime;
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, b);
            ProtoWriter.WriteInt32(sacrificeTime, b);
            // Each cabala entry becomes a field 21 sub-item encoded by the G_Fight_CabalaData
            // overload of Write. A null or empty list writes no field 21 at all.
            System.Collections.Generic.List<Acme.Protoes.G_Fight_CabalaData> cabalaDataList = a.CabalaDataList;
            if (cabalaDataList != null)
            {
                System.Collections.Generic.List<Acme.Protoes.G_Fight_CabalaData> list2 = cabalaDataList;
                foreach (Acme.Protoes.G_Fight_CabalaData data2 in list2)
                {
                    // Field 21 with the length-delimited wire type gives the header (21 << 3) | 2
                    // = 170. That is above 127, so the header varint takes two bytes, 0xAA 0x01.
                    ProtoWriter.WriteFieldHeader(21, WireType.String, b);
                    token = ProtoWriter.StartSubItem(data2, b);
                    Write(data2, b);
                    ProtoWriter.EndSubItem(token, b);
                }
            }
            // TransferData is optional, and a null value omits field 22 entirely. Its header (22
            // << 3) | 2 = 178 is written as the two bytes 0xB2 0x01.
            Acme.Protoes.Fight_ChaTransferData transferData = a.TransferData;
            if (!object.ReferenceEquals(transferData, null))
            {
                ProtoWriter.WriteFieldHeader(22, WireType.String, b);
                token = ProtoWriter.StartSubItem(transferData, b);
                Write(transferData, b);
                ProtoWriter.EndSubItem(token, b);
            }
            // Preserved unknown fields follow field 22, after all known fields.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads one character with the same lazy-create pattern as the card reader. Cabala entries
        /// under field 21 are appended in wire order, and field 22 merges into the existing
        /// TransferData.
        /// </summary>
        private static Acme.Protoes.G_Fight_ChaData Read(Acme.Protoes.G_Fight_ChaData a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                int num2;
                SubItemToken token;
                Acme.Protoes.G_Fight_ChaData obj3;
                switch (num)
                {
                    case 1:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_ChaData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        num2 = b.ReadInt32();
                        a.ChaId = num2;
                        break;

                    case 3:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_ChaData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        num2 = b.ReadInt32();
                        a.ChaPos = num2;
                        break;

                    // Fields 11 to 15 map to Hp, MaxHp, BornTime, IsBorn and SacrificeTime,
                    // matching the numbers Write uses. If the two lists drift apart, values land
                    // in the wrong member or in extension data.
                    case 11:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_ChaData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        num2 = b.ReadInt32();
                        a.Hp = num2;
                        break;

                    case 12:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_ChaData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        num2 = b.ReadInt32();
                        a.MaxHp = num2;
                        break;

                    case 13:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_ChaData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        num2 = b.ReadInt32();
                        a.BornTime = num2;
                        break;

                    case 14:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_ChaData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        // ReadBoolean decodes the varint that WriteBoolean produced for field 14.
                        a.IsBorn = b.ReadBoolean();
                        break;

                    case 15:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_ChaData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        num2 = b.ReadInt32();
                        a.SacrificeTime = num2;
                        break;

                    case 21:
                        {
                            if (object.ReferenceEquals(a, null))
                            {
                                obj3 = new Acme.Protoes.G_Fight_ChaData();
                                ProtoReader.NoteObject(obj3, b);
                                a = obj3;
                            }
                            // The cabala list is taken from the character, and a null list is
                            // replaced by a new one before entries are added.
                            System.Collections.Generic.List<Acme.Protoes.G_Fight_CabalaData> cabalaDataList = a.CabalaDataList;
                            if (cabalaDataList == null)
                            {
                                cabalaDataList = new System.Collections.Generic.List<Acme.Protoes.G_Fight_CabalaData>();
                            }
                            // Holding 21 in num2 lets TryReadFieldHeader pull in consecutive field
                            // 21 entries without going back through the switch.
                            num2 = b.FieldNumber;
                            do
                            {
                                System.Collections.Generic.List<Acme.Protoes.G_Fight_CabalaData> list3 = cabalaDataList;
                                token = ProtoReader.StartSubItem(b);
                                // Each cabala entry is read from null, so every element is a
                                // separate object.
                                Acme.Protoes.G_Fight_CabalaData data3 = Read((Acme.Protoes.G_Fight_CabalaData)null, b);
                                ProtoReader.EndSubItem(token, b);
                                list3.Add(data3);
                            }
                            while (b.TryReadFieldHeader(num2));
                            break;
                        }

                    case 22:
                        {
                            if (object.ReferenceEquals(a, null))
                            {
                                obj3 = new Acme.Protoes.G_Fight_ChaData();
                                ProtoReader.NoteObject(obj3, b);
                                a = obj3;
                            }
                            // The existing TransferData is handed to the nested read, so a second
                            // field 22 updates the same object instead of creating another one.
                            Acme.Protoes.Fight_ChaTransferData transferData = a.TransferData;
                            token = ProtoReader.StartSubItem(b);
                            Acme.Protoes.Fight_ChaTransferData transferData2 = Read(transferData, b);
                            ProtoReader.EndSubItem(token, b);
                            // A null result leaves TransferData unchanged.
                            if (transferData2 != null)
                            {
                                a.TransferData = transferData2;
                            }
                            break;
                        }

                    // Unused numbers, such as 2 or 4 to 10, land here and are preserved as
                    // extension data.
                    default:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_ChaData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            // As in the card reader, an empty message with a null a yields a new character, which
            // is noted with the reader before it is returned.
            if (object.ReferenceEquals(a, null))
            {
                Acme.Protoes.G_Fight_ChaData obj4 = new Acme.Protoes.G_Fight_ChaData();
                ProtoReader.NoteObject(obj4, b);
                a = obj4;
            }
            return a;
        }

        /// <summary>
        /// Writes fee data as two fields: FeeVal as a fixed 4-byte float in field 2 and
        /// LastCalcFeeTime as a 64-bit varint in field 3. Field 1 is not used. Both values are
        /// always written, so even an object with default values produces bytes.
        /// </summary>
        private static void Write(Acme.Protoes.G_Fight_FeeData a, ProtoWriter b)
        {
            Type type = a.GetType();
            if (type != typeof(Acme.Protoes.G_Fight_FeeData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_FeeData), type);
            }
            float feeVal = a.FeeVal;
            // Fixed32 uses wire type 5, so field 2 gets the header (2 << 3) | 5 = 21, followed by
            // the 4 bytes of the single-precision value in little-endian order.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
            ProtoWriter.WriteSingle(feeVal, b);
            long lastCalcFeeTime = a.LastCalcFeeTime;
            // Field 3 as a varint has the header byte 24. WriteInt64 encodes the long as a varint
            // of up to 10 bytes; larger magnitudes and negative values take more bytes.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt64(lastCalcFeeTime, b);
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads fee data. Field 2 is read as a 4-byte float and field 3 as a 64-bit varint to
        /// match Write, and any other number is kept as extension data.
        /// </summary>
        private static Acme.Protoes.G_Fight_FeeData Read(Acme.Protoes.G_Fight_FeeData a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                Acme.Protoes.G_Fight_FeeData obj3;
                switch (num)
                {
                    case 2:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_FeeData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        // ReadSingle takes the 4 bytes that WriteSingle produced for field 2.
                        a.FeeVal = b.ReadSingle();
                        break;

                    case 3:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_FeeData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        // ReadInt64 keeps the full 64-bit range, so time values beyond Int32
                        // survive the round trip.
                        a.LastCalcFeeTime = b.ReadInt64();
                        break;

                    default:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_FeeData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            // An empty fee message with a null a still returns a new, noted instance.
            if (object.ReferenceEquals(a, null))
            {
                Acme.Protoes.G_Fight_FeeData obj4 = new Acme.Protoes.G_Fight_FeeData();
                ProtoReader.NoteObject(obj4, b);
                a = obj4;
            }
            return a;
        }

        /// <summary>
        /// Writes game data. The optional Id string and RandomData come first. GSpeedTime,
        /// StartTime, MaxGSpeedTime and IsCfmStarted follow and are always written. Last comes
        /// LobbyPattern, as an explicit numeric code in field 7.
        /// </summary>
        private static void Write(Acme.Protoes.G_Fight_GameData a, ProtoWriter b)
        {
            Type type = a.GetType();
            if (type != typeof(Acme.Protoes.G_Fight_GameData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_GameData), type);
            }
            string id = a.Id;
            // A null Id omits field 1. An empty string is still written as field 1 with length 0.
            if (id != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(id, b);
            }
            // RandomData is optional. When present, it is framed as field 2 with header byte 18
            // and encoded by the G_Fight_ManagedRandom overload of Write.
            Acme.Protoes.G_Fight_ManagedRandom randomData = a.RandomData;
            if (!object.ReferenceEquals(randomData, null))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(randomData, b);
                Write(randomData, b);
                ProtoWriter.EndSubItem(token, b);
            }
            // Fields 3 to 5 are varints with header bytes 24, 32 and 40.
            int gSpeedTime = a.GSpeedTime;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(gSpeedTime, b);
            int startTime = a.StartTime;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(startTime, b);
            int maxGSpeedTime = a.MaxGSpeedTime;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(maxGSpeedTime, b);
            bool isCfmStarted = a.IsCfmStarted;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteBoolean(isCfmStarted, b);
            Acme.Protoes.Lobby_LobbyPattern lobbyPattern = a.LobbyPattern;
            // The field 7 header, (7 << 3) | 0 = 56 (0x38), is written before the value is chosen
            // by the switch.
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            // Each member maps to a fixed wire number, so the bytes depend only on this table. For
            // example, Arena becomes 0x38 0x01 and YuanZheng becomes 0x38 0x0E. The game data
            // reader holds the reverse table, and the two must change together.
            switch (lobbyPattern)
            {
                case Acme.Protoes.Lobby_LobbyPattern.Arena:
                    ProtoWriter.WriteInt32(1, b);
                    break;
                case Acme.Protoes.Lobby_LobbyPattern.Tower:
                    ProtoWriter.WriteInt32(2, b);
                    break;
                case Acme.Protoes.Lobby_LobbyPattern.FriendPK:
                    ProtoWriter.WriteInt32(3, b);
                    break;
                case Acme.Protoes.Lobby_LobbyPattern.JSBattle:
                    ProtoWriter.WriteInt32(5, b);
                    break;
                case Acme.Protoes.Lobby_LobbyPattern.KK:
                    ProtoWriter.WriteInt32(6, b);
                    break;
                case Acme.Protoes.Lobby_LobbyPattern.JJ:
                    ProtoWriter.WriteInt32(11, b);
                    break;
                case Acme.Protoes.Lobby_LobbyPattern.Hook:
                    ProtoWriter.WriteInt32(12, b);
                    break;
                case Acme.Protoes.Lobby_LobbyPattern.EvE:
                    ProtoWriter.WriteInt32(13, b);
                    break;
                case Acme.Protoes.Lobby_LobbyPattern.YuanZheng:
                    ProtoWriter.WriteInt32(14, b);
                    break;
                // A value with no case here, such as an integer cast to Lobby_LobbyPattern, makes
                // ThrowEnumException throw, and the write stops.
                default:
                    ProtoWriter.ThrowEnumException(b, lobbyPattern);
                    break;
            }
            // Unknown fields kept from an earlier read are appended after field 7.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads the specified g fight game data.
        /// </summary>
        /// <param name="a">The g fight game data.</param>
        /// <param name="b">The b.</param>
        /// <returns>Acme.Protoes.G_Fight_GameData.</returns>
        private static Acme.Protoes.G_Fight_GameData Read(Acme.Protoes.G_Fight_GameData a, ProtoReader b)
        {
            // This is declared outside the loop, so a repeated field 7 overwrites it. The last
            // value read wins.
            Acme.Protoes.Lobby_LobbyPattern objA = default(Acme.Protoes.Lobby_LobbyPattern);
            int num;
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop. The fields may arrive in any order.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                string str;
                switch (num)
                {
                    case 1:
                        if (object.ReferenceEquals(a, null))
                        {
                            Acme.Protoes.G_Fight_GameData obj2 = new Acme.Protoes.G_Fight_GameData();
                            // The new object is registered with the reader before any field is
                            // set. This keeps reference tracking consistent for objects that are
                            // created lazily, on the first field seen.
                            ProtoReader.NoteObject(obj2, b);
                            a = obj2;
                        }
                        // ReadString decodes the length-prefixed UTF-8 bytes of field 1. Id is
                        // replaced only by a non-null result.
                        str = b.ReadString();
                        if (str != null)
                        {
                            a.Id = str;
                        }
                        break;

                    case 2:
                        {
                            Acme.Protoes.G_Fight_ManagedRandom a1;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_GameData obj3 = new Acme.Protoes.G_Fight_GameData();
                                ProtoReader.NoteObject(obj3, b);
                                a = obj3;
                            }
                            // The existing RandomData is passed in, so the nested read merges into
                            // it instead of replacing it. A second field 2 on the wire updates the
                            // same object.
                            Acme.Protoes.G_Fight_ManagedRandom randomData = a.RandomData;
                            // The token bounds the nested read to this field's length prefix.
                            // EndSubItem must pair with it before the outer loop reads another
                            // header.
                            SubItemToken token = ProtoReader.StartSubItem(b);
                            // When RandomData is still null, the G_Fight_ManagedRandom reader
                            // builds a new instance on the first field or at the end of its loop,
                            // and that instance is then stored on a.
                            Acme.Protoes.G_Fight_ManagedRandom val5 = Read(randomData, b);
                            ProtoReader.EndSubItem(token, b);
                            a1 = val5;
                            // A null result leaves the previous RandomData in place.
                            if (a1 != null)
                            {
                                a.RandomData = a1;
                            }
                            break;
                        }

                    case 3:
                        {
                            int num3;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_GameData obj4 = new Acme.Protoes.G_Fight_GameData();
                                ProtoReader.NoteObject(obj4, b);
                                a = obj4;
                            }
                            // Fields 3 to 5 are plain varints read into GSpeedTime, StartTime and
                            // MaxGSpeedTime. The last occurrence of each one wins.
                            num3 = b.ReadInt32();
                            a.GSpeedTime = num3;
                            break;
                        }

                    case 4:
                        {
                            int num4;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_GameData obj5 = new Acme.Protoes.G_Fight_GameData();
                                ProtoReader.NoteObject(obj5, b);
                                a = obj5;
                            }
                            num4 = b.ReadInt32();
                            a.StartTime = num4;
                            break;
                        }

                    case 5:
                        {
                            int num5;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_GameData obj6 = new Acme.Protoes.G_Fight_GameData();
                                ProtoReader.NoteObject(obj6, b);
                                a = obj6;
                            }
                            num5 = b.ReadInt32();
                            a.MaxGSpeedTime = num5;
                            break;
                        }

                    case 6:
                        {
                            bool flag;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_GameData obj7 = new Acme.Protoes.G_Fight_GameData();
                                ProtoReader.NoteObject(obj7, b);
                                a = obj7;
                            }
                            // Field 6 is decoded as a bool into IsCfmStarted.
                            flag = b.ReadBoolean();
                            a.IsCfmStarted = flag;
                            break;
                        }

                    case 7:
                        {
                            int num6;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_GameData obj8 = new Acme.Protoes.G_Fight_GameData();
                                ProtoReader.NoteObject(obj8, b);
                                a = obj8;
                            }
                            num6 = b.ReadInt32();
                            // The wire holds the numeric enum value, and each accepted number maps
                            // to exactly one member. Keep this list in step with the members of
                            // Lobby_LobbyPattern, or newly added values will be rejected.
                            if (num6 == 1)
                            {
                                objA = Acme.Protoes.Lobby_LobbyPattern.Arena;
                            }
                            else if (num6 == 2)
                            {
                                objA = Acme.Protoes.Lobby_LobbyPattern.Tower;
                            }
                            else if (num6 == 3)
                            {
                                objA = Acme.Protoes.Lobby_LobbyPattern.FriendPK;
                            }
                            else if (num6 == 5)
                            {
                                objA = Acme.Protoes.Lobby_LobbyPattern.JSBattle;
                            }
                            else if (num6 == 6)
                            {
                                objA = Acme.Protoes.Lobby_LobbyPattern.KK;
                            }
                            else if (num6 == 11)
                            {
                                objA = Acme.Protoes.Lobby_LobbyPattern.JJ;
                            }
                            else if (num6 == 12)
                            {
                                objA = Acme.Protoes.Lobby_LobbyPattern.Hook;
                            }
                            else if (num6 == 13)
                            {
                                objA = Acme.Protoes.Lobby_LobbyPattern.EvE;
                            }
                            else if (num6 == 14)
                            {
                                objA = Acme.Protoes.Lobby_LobbyPattern.YuanZheng;
                            }
                            else
                            {
                                // Any value outside the listed ones throws, including 4 and 7 to
                                // 10, which have no matching member here. An unknown lobby pattern
                                // fails the whole read instead of going to extension data.
                                b.ThrowEnumException(typeof(Acme.Protoes.Lobby_LobbyPattern), num6);
                            }
                            // Only a matched number reaches this point, because the final else
                            // throws. objA carries that member into LobbyPattern; for example,
                            // wire value 5 sets JSBattle.
                            Acme.Protoes.Lobby_LobbyPattern pattern = objA;
                            a.LobbyPattern = pattern;
                            break;
                        }

                    // Unknown field numbers are kept on the object as extension data, so they can
                    // be written back out unchanged.
                    default:
                        if (object.ReferenceEquals(a, null))
                        {
                            Acme.Protoes.G_Fight_GameData obj9 = new Acme.Protoes.G_Fight_GameData();
                            ProtoReader.NoteObject(obj9, b);
                            a = obj9;
                        }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            // An empty message still yields a non-null instance. Callers never get null back from
            // this method.
            if (object.ReferenceEquals(a, null))
            {
                Acme.Protoes.G_Fight_GameData obj10 = new Acme.Protoes.G_Fight_GameData();
                ProtoReader.NoteObject(obj10, b);
                a = obj10;
            }
            return a;
        }

        /// <summary>
        /// Writes the specified g fight manager random.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        private static void Write(Acme.Protoes.G_Fight_ManagedRandom a, ProtoWriter b)
        {
            // Writes the managed random state as three varint fields: Idx as field 1, SampleCnt as
            // field 2 and RdSeed as field 3.
            Type type = a.GetType();
            // Only this exact type is accepted. A derived instance throws, because its extra
            // members would have no field numbers.
            if (type != typeof(Acme.Protoes.G_Fight_ManagedRandom))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_ManagedRandom), type);
            }
            int rndIdx = a.Idx;
            // Int32 values are always written, even when zero, so a reader always sees all three
            // fields. A negative value costs 10 bytes as a varint. For example, -1 takes 10 bytes,
            // while 300 takes 2 (0xAC 0x02).
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(rndIdx, b);
            // Fields 2 and 3 use the header bytes 0x10 and 0x18.
            int num2 = a.SampleCnt;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num2, b);
            int num3 = a.RdSeed;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num3, b);
            // Unknown fields kept from an earlier read are appended after the known ones, so data
            // passed through this object is not lost.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads the specified g fight manager random.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        /// <returns>Acme.Protoes.G_Fight_ManagedRandom.</returns>
        private static Acme.Protoes.G_Fight_ManagedRandom Read(Acme.Protoes.G_Fight_ManagedRandom a, ProtoReader b)
        {
            int num;
            // Same lazy-create and merge pattern as the game data reader. The last occurrence of a
            // scalar field wins.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            int num3;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_ManagedRandom obj2 = new Acme.Protoes.G_Fight_ManagedRandom();
                                ProtoReader.NoteObject(obj2, b);
                                a = obj2;
                            }
                            // Idx, SampleCnt and RdSeed are each assigned straight from their
                            // varint. When merging into an existing object, a message that holds
                            // only field 3 leaves Idx and SampleCnt at their earlier values.
                            num3 = b.ReadInt32();
                            a.Idx = num3;
                            break;
                        }

                    case 2:
                        {
                            int num4;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_ManagedRandom obj3 = new Acme.Protoes.G_Fight_ManagedRandom();
                                ProtoReader.NoteObject(obj3, b);
                                a = obj3;
                            }
                            num4 = b.ReadInt32();
                            a.SampleCnt = num4;
                            break;
                        }

                    case 3:
                        {
                            int num5;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_ManagedRandom obj4 = new Acme.Protoes.G_Fight_ManagedRandom();
                                ProtoReader.NoteObject(obj4, b);
                                a = obj4;
                            }
                            num5 = b.ReadInt32();
                            a.RdSeed = num5;
                            break;
                        }

                    // Any other field number is stored as extension data on the random-state
                    // object.
                    default:
                        if (object.ReferenceEquals(a, null))
                        {
                            Acme.Protoes.G_Fight_ManagedRandom obj5 = new Acme.Protoes.G_Fight_ManagedRandom();
                            ProtoReader.NoteObject(obj5, b);
                            a = obj5;
                        }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            // If no field arrived and no object was passed in, a new one is still returned. A
            // caller that passes null therefore always gets an instance back.
            if (object.ReferenceEquals(a, null))
            {
                Acme.Protoes.G_Fight_ManagedRandom obj6 = new Acme.Protoes.G_Fight_ManagedRandom();
                ProtoReader.NoteObject(obj6, b);
                a = obj6;
            }
            return a;
        }

        /// <summary>
        /// Writes the specified g fight rune data.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        private static void Write(Acme.Protoes.G_Fight_RuneData a, ProtoWriter b)
        {
            // Writes one rune entry as five varints: CabaId, Tid, Lv, ActiveTime and ToCDTime, in
            // fields 1, 2, 3, 5 and 6. None is skipped when zero.
            Type type = a.GetType();
            if (type != typeof(Acme.Protoes.G_Fight_RuneData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_RuneData), type);
            }
            int cabaId = a.CabaId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(cabaId, b);
            int tid = a.Tid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(tid, b);
            int lv = a.Lv;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(lv, b);
            int activeTime = a.ActiveTime;
            // Field numbers jump from 3 to 5. Number 4 is not written here, and on read it falls
            // to the default case as extension data.
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(activeTime, b);
            // ToCDTime goes in field 6 with the header byte 48.
            int num4 = a.ToCDTime;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(num4, b);
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads the specified g fight rune data.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        /// <returns>Acme.Protoes.G_Fight_RuneData.</returns>
        private static Acme.Protoes.G_Fight_RuneData Read(Acme.Protoes.G_Fight_RuneData a, ProtoReader b)
        {
            // Reads one rune entry with the lazy-create pattern. Numbers 1 to 3, 5 and 6 map to
            // members, and the last value of each wins.
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            int num3;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_RuneData obj2 = new Acme.Protoes.G_Fight_RuneData();
                                ProtoReader.NoteObject(obj2, b);
                                a = obj2;
                            }
                            // CabaId is set from field 1. A repeat of field 1 later in the same
                            // message overwrites it.
                            num3 = b.ReadInt32();
                            a.CabaId = num3;
                            break;
                        }

                    case 2:
                        {
                            int num4;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_RuneData obj3 = new Acme.Protoes.G_Fight_RuneData();
                                ProtoReader.NoteObject(obj3, b);
                                a = obj3;
                            }
                            num4 = b.ReadInt32();
                            a.Tid = num4;
                            break;
                        }

                    case 3:
                        {
                            int num5;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_RuneData obj4 = new Acme.Protoes.G_Fight_RuneData();
                                ProtoReader.NoteObject(obj4, b);
                                a = obj4;
                            }
                            num5 = b.ReadInt32();
                            a.Lv = num5;
                            break;
                        }

                    // Field 4 has no case, so it is preserved through AppendExtensionData rather
                    // than mapped to a member.
                    case 5:
                        {
                            int num6;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_RuneData obj5 = new Acme.Protoes.G_Fight_RuneData();
                                ProtoReader.NoteObject(obj5, b);
                                a = obj5;
                            }
                            num6 = b.ReadInt32();
                            a.ActiveTime = num6;
                            break;
                        }

                    case 6:
                        {
                            int num7;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_RuneData obj6 = new Acme.Protoes.G_Fight_RuneData();
                                ProtoReader.NoteObject(obj6, b);
                                a = obj6;
                            }
                            num7 = b.ReadInt32();
                            a.ToCDTime = num7;
                            break;
                        }

                    // Unmapped numbers, including 4, are preserved here as extension data.
                    default:
                        if (object.ReferenceEquals(a, null))
                        {
                            Acme.Protoes.G_Fight_RuneData obj7 = new Acme.Protoes.G_Fight_RuneData();
                            ProtoReader.NoteObject(obj7, b);
                            a = obj7;
                        }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            // An empty rune message with a null a yields a new, noted rune object.
            if (object.ReferenceEquals(a, null))
            {
                Acme.Protoes.G_Fight_RuneData obj8 = new Acme.Protoes.G_Fight_RuneData();
                ProtoReader.NoteObject(obj8, b);
                a = obj8;
            }
            return a;
        }

        /// <summary>
        /// Writes the specified g fight seater data.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        private static void Write(Acme.Protoes.G_Fight_SeaterData a, ProtoWriter b)
        {
            // Writes seat data. SeaterId and AILv go out as varints in fields 1 and 2, then
            // PlayerData and TeamData as optional nested messages in fields 3 and 4.
            SubItemToken token;
            Type type = a.GetType();
            if (type != typeof(Acme.Protoes.G_Fight_SeaterData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_SeaterData), type);
            }
            int seaterId = a.SeaterId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(seaterId, b);
            int num2 = a.AILv;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num2, b);
            Acme.Protoes.G_PlayerData playerData = a.PlayerData;
            // A null PlayerData writes nothing for field 3, and a reader then keeps whatever
            // PlayerData its target already had.
            if (!object.ReferenceEquals(playerData, null))
            {
                // Nested messages use the length-delimited wire type. The header byte for field 3
                // is (3 << 3) | 2 = 26.
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                // StartSubItem and EndSubItem frame the nested bytes with their length. Write must
                // run between them and must not be reordered.
                token = ProtoWriter.StartSubItem(playerData, b);
                Write(playerData, b);
                ProtoWriter.EndSubItem(token, b);
            }
            // TeamData uses field 4 with header byte 34 and is encoded by the G_TeamData overload
            // of Write. A null TeamData omits the field.
            Acme.Protoes.G_TeamData teamData = a.TeamData;
            if (!object.ReferenceEquals(teamData, null))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                token = ProtoWriter.StartSubItem(teamData, b);
                Write(teamData, b);
                ProtoWriter.EndSubItem(token, b);
            }
            // Extension data goes after field 4.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads the specified g fight seater data.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        /// <returns>Acme.Protoes.G_Fight_SeaterData.</returns>
        private static Acme.Protoes.G_Fight_SeaterData Read(Acme.Protoes.G_Fight_SeaterData a, ProtoReader b)
        {
            // Reads seat data. Fields 1 and 2 set scalars, and fields 3 and 4 merge into the
            // current PlayerData and TeamData.
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                int num2;
                SubItemToken token;
                Acme.Protoes.G_Fight_SeaterData obj3;
                switch (num)
                {
                    case 1:
                        if (object.ReferenceEquals(a, null))
                        {
                            Acme.Protoes.G_Fight_SeaterData obj2 = new Acme.Protoes.G_Fight_SeaterData();
                            ProtoReader.NoteObject(obj2, b);
                            a = obj2;
                        }
                        num2 = b.ReadInt32();
                        a.SeaterId = num2;
                        break;

                    case 2:
                        if (object.ReferenceEquals(a, null))
                        {
                            Acme.Protoes.G_Fight_SeaterData obj8 = new Acme.Protoes.G_Fight_SeaterData();
                            ProtoReader.NoteObject(obj8, b);
                            a = obj8;
                        }
                        num2 = b.ReadInt32();
                        a.AILv = num2;
                        break;

                    case 3:
                        {
                            if (object.ReferenceEquals(a, null))
                            {
                                obj3 = new Acme.Protoes.G_Fight_SeaterData();
                                ProtoReader.NoteObject(obj3, b);
                                a = obj3;
                            }
                            // The current PlayerData is passed in, so repeated field 3 entries
                            // merge into one object.
                            Acme.Protoes.G_PlayerData obj7 = a.PlayerData;
                            token = ProtoReader.StartSubItem(b);
                            // obj7 is null when the seat has no player yet. The result of the
                            // G_PlayerData reader replaces PlayerData only when it is non-null.
                            Acme.Protoes.G_PlayerData obj5 = Read(obj7, b);
                            ProtoReader.EndSubItem(token, b);
                            Acme.Protoes.G_PlayerData obj4 = obj5;
                            if (obj4 != null)
                            {
                                a.PlayerData = obj4;
                            }
                            break;
                        }

                    case 4:
                        {
                            if (object.ReferenceEquals(a, null))
                            {
                                obj3 = new Acme.Protoes.G_Fight_SeaterData();
                                ProtoReader.NoteObject(obj3, b);
                                a = obj3;
                            }
                            Acme.Protoes.G_TeamData teamData = a.TeamData;
                            // The nested read is bounded by field 4's length prefix, and
                            // EndSubItem returns the reader to the seat's own fields.
                            token = ProtoReader.StartSubItem(b);
                            Acme.Protoes.G_TeamData teamData2 = Read(teamData, b);
                            ProtoReader.EndSubItem(token, b);
                            Acme.Protoes.G_TeamData data2 = teamData2;
                            // A null result keeps the existing TeamData.
                            if (data2 != null)
                            {
                                a.TeamData = data2;
                            }
                            break;
                        }

                    // Unknown seat fields are kept as extension data.
                    default:
                        if (object.ReferenceEquals(a, null))
                        {
                            obj3 = new Acme.Protoes.G_Fight_SeaterData();
                            ProtoReader.NoteObject(obj3, b);
                            a = obj3;
                        }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            // An empty seat message with a null a yields a new, noted seat object.
            if (object.ReferenceEquals(a, null))
            {
                Acme.Protoes.G_Fight_SeaterData obj6 = new Acme.Protoes.G_Fight_SeaterData();
                ProtoReader.NoteObject(obj6, b);
                a = obj6;
            }
            return a;
        }

        /// <summary>
        /// Writes the specified g fight summoner data.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        private static void Write(Acme.Protoes.G_Fight_SummonerData a, ProtoWriter b)
        {
            // Writes summoner data in ascending field order: the optional seat and fee
            // sub-messages, two varints that are always written, then four repeated fields for
            // original cards, current card ids, characters and runes.
            SubItemToken token;
            Type type = a.GetType();
            if (type != typeof(Acme.Protoes.G_Fight_SummonerData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_SummonerData), type);
            }
            // SeatData and FeeData are optional. Only non-null values produce fields 1 and 2.
            Acme.Protoes.G_Fight_SeaterData seatData = a.SeatData;
            if (!object.ReferenceEquals(seatData, null))
            {
                // Field 1 has header byte 10. The seat overload of Write nests player and team
                // data in turn, so this one call writes the whole seat subtree inside a single
                // length prefix.
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                token = ProtoWriter.StartSubItem(seatData, b);
                Write(seatData, b);
                ProtoWriter.EndSubItem(token, b);
            }
            Acme.Protoes.G_Fight_FeeData feeData = a.FeeData;
            if (!object.ReferenceEquals(feeData, null))
            {
                // Field 2 has header byte 18, and its contents come from the fee overload of
                // Write.
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                token = ProtoWriter.StartSubItem(feeData, b);
                Write(feeData, b);
                ProtoWriter.EndSubItem(token, b);
            }
            int netStatus = a.NetStatus;
            // Field 3 is not written by this method. NetStatus and HaveTransferedCnt are always
            // written, even when zero.
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            // NetStatus and HaveTransferedCnt use the varint header bytes 32 and 40.
            ProtoWriter.WriteInt32(netStatus, b);
            int haveTransferedCnt = a.HaveTransferedCnt;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(haveTransferedCnt, b);
            // Repeated messages are written as one field 11 entry per item, in list order. A null
            // list writes nothing, and so does an empty one. The header for field 11 is (11 << 3)
            // | 2 = 90.
            System.Collections.Generic.List<Acme.Protoes.G_Fight_CardData> orgCardsInPool = a.OrgCardsInPool;
            if (orgCardsInPool != null)
            {
                System.Collections.Generic.List<Acme.Protoes.G_Fight_CardData> list2 = orgCardsInPool;
                foreach (Acme.Protoes.G_Fight_CardData data3 in list2)
                {
                    // Each card goes through the card overload of Write. That overload writes its
                    // own field 4 caba entries inside this field 11 sub-item.
                    ProtoWriter.WriteFieldHeader(11, WireType.String, b);
                    token = ProtoWriter.StartSubItem(data3, b);
                    Write(data3, b);
                    ProtoWriter.EndSubItem(token, b);
                }
            }
            System.Collections.Generic.List<int> curCardAutoIdList = a.CurCardAutoIdList;
            if (curCardAutoIdList != null)
            {
                System.Collections.Generic.List<int> list3 = curCardAutoIdList;
                // The integers are written unpacked, each with its own field 12 varint header
                // (byte 96). Readers below accept both this form and the packed form.
                foreach (int num3 in list3)
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
                    ProtoWriter.WriteInt32(num3, b);
                }
            }
            System.Collections.Generic.List<Acme.Protoes.G_Fight_ChaData> chaList = a.ChaList;
            if (chaList != null)
            {
                System.Collections.Generic.List<Acme.Protoes.G_Fight_ChaData> list4 = chaList;
                foreach (Acme.Protoes.G_Fight_ChaData data4 in list4)
                {
                    // Field 13 as a length-delimited field has header byte 106. Each character is
                    // written by the character overload, in list order.
                    ProtoWriter.WriteFieldHeader(13, WireType.String, b);
                    token = ProtoWriter.StartSubItem(data4, b);
                    Write(data4, b);
                    ProtoWriter.EndSubItem(token, b);
                }
            }
            System.Collections.Generic.List<Acme.Protoes.G_Fight_RuneData> runeList = a.RuneList;
            if (runeList != null)
            {
                System.Collections.Generic.List<Acme.Protoes.G_Fight_RuneData> list5 = runeList;
                foreach (Acme.Protoes.G_Fight_RuneData data5 in list5)
                {
                    // Field 14 as a length-delimited field has header byte 114, with one entry per
                    // rune.
                    ProtoWriter.WriteFieldHeader(14, WireType.String, b);
                    token = ProtoWriter.StartSubItem(data5, b);
                    Write(data5, b);
                    ProtoWriter.EndSubItem(token, b);
                }
            }
            // Unknown summoner fields are appended after field 14.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads the specified g fight summoner data.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        /// <returns>Acme.Protoes.G_Fight_SummonerData.</returns>
        private static Acme.Protoes.G_Fight_SummonerData Read(Acme.Protoes.G_Fight_SummonerData a, ProtoReader b)
        {
            // Nested messages and lists merge into what the target object already holds. Scalars
            // take the last value read.
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                int num2;
                SubItemToken token;
                Acme.Protoes.G_Fight_SummonerData obj3;
                switch (num)
                {
                    case 1:
                        {
                            if (object.ReferenceEquals(a, null))
                            {
                                obj3 = new Acme.Protoes.G_Fight_SummonerData();
                                ProtoReader.NoteObject(obj3, b);
                                a = obj3;
                            }
                            // The current SeatData is passed to the seat reader, so a second field
                            // 1 merges into the same seat instead of replacing it.
                            Acme.Protoes.G_Fight_SeaterData obj8 = a.SeatData;
                            token = ProtoReader.StartSubItem(b);
                            Acme.Protoes.G_Fight_SeaterData obj6 = Read(obj8, b);
                            ProtoReader.EndSubItem(token, b);
                            Acme.Protoes.G_Fight_SeaterData obj5 = obj6;
                            if (obj5 != null)
                            {
                                a.SeatData = obj5;
                            }
                            break;
                        }

                    case 2:
                        {
                            if (object.ReferenceEquals(a, null))
                            {
                                obj3 = new Acme.Protoes.G_Fight_SummonerData();
                                ProtoReader.NoteObject(obj3, b);
                                a = obj3;
                            }
                            // FeeData is merged the same way, and only a non-null result is
                            // stored.
                            Acme.Protoes.G_Fight_FeeData feeData = a.FeeData;
                            token = ProtoReader.StartSubItem(b);
                            Acme.Protoes.G_Fight_FeeData feeData2 = Read(feeData, b);
                            ProtoReader.EndSubItem(token, b);
                            Acme.Protoes.G_Fight_FeeData data2 = feeData2;
                            if (data2 != null)
                            {
                                a.FeeData = data2;
                            }
                            break;
                        }

                    case 4:
                        {
                            int num3;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_SummonerData obj9 = new Acme.Protoes.G_Fight_SummonerData();
                                ProtoReader.NoteObject(obj9, b);
                                a = obj9;
                            }
                            // NetStatus comes from field 4. Field 3 has no case here, so it goes
                            // to the default case and is kept as extension data.
                            num3 = b.ReadInt32();
                            a.NetStatus = num3;
                            break;
                        }

                    case 5:
                        {
                            int num4;
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_SummonerData obj10 = new Acme.Protoes.G_Fight_SummonerData();
                                ProtoReader.NoteObject(obj10, b);
                                a = obj10;
                            }
                            // HaveTransferedCnt comes from field 5, and the last value read wins.
                            num4 = b.ReadInt32();
                            a.HaveTransferedCnt = num4;
                            break;
                        }

                    case 11:
                        {
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_SummonerData obj11 = new Acme.Protoes.G_Fight_SummonerData();
                                ProtoReader.NoteObject(obj11, b);
                                a = obj11;
                            }
                            System.Collections.Generic.List<Acme.Protoes.G_Fight_CardData> orgCardsInPool = a.OrgCardsInPool;
                            // A missing list is created locally before items are added to it.
                            if (orgCardsInPool == null)
                            {
                                orgCardsInPool = new System.Collections.Generic.List<Acme.Protoes.G_Fight_CardData>();
                            }
                            // The loop reads one item per field 11 header. TryReadFieldHeader
                            // consumes the next header only when it repeats this field number, and
                            // otherwise leaves it for the outer loop.
                            num2 = b.FieldNumber;
                            do
                            {
                                System.Collections.Generic.List<Acme.Protoes.G_Fight_CardData> list3 = orgCardsInPool;
                                token = ProtoReader.StartSubItem(b);
                                // Each element is read from null, so every list entry is a new
                                // object rather than a merge into an existing one.
                                Acme.Protoes.G_Fight_CardData data4 = Read((Acme.Protoes.G_Fight_CardData)null, b);
                                ProtoReader.EndSubItem(token, b);
                                // Items are appended, never cleared, so entries already present
                                // stay ahead of the ones read here.
                                list3.Add(data4);
                            }
                            while (b.TryReadFieldHeader(num2));
                            break;
                        }

                    case 12:
                        {
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_SummonerData obj12 = new Acme.Protoes.G_Fight_SummonerData();
                                ProtoReader.NoteObject(obj12, b);
                                a = obj12;
                            }
                            System.Collections.Generic.List<int> curCardAutoIdList = a.CurCardAutoIdList;
                            if (curCardAutoIdList == null)
                            {
                                curCardAutoIdList = new System.Collections.Generic.List<int>();
                            }
                            // A length-delimited field 12 is the packed form, with many varints in
                            // one block. HasSubValue keeps reading until the block ends. For
                            // example, ids 1, 2 and 3 packed are 0x62 0x03 0x01 0x02 0x03.
                            if (b.WireType == WireType.String)
                            {
                                // StartSubItem limits reading to the packed block's length, so
                                // HasSubValue returns false once the block's bytes are used up.
                                SubItemToken token2 = ProtoReader.StartSubItem(b);
                                while (ProtoReader.HasSubValue(WireType.Variant, b))
                                {
                                    curCardAutoIdList.Add(b.ReadInt32());
                                }
                                // EndSubItem returns the reader to the summoner's fields. The
                                // break then skips the unpacked loop below.
                                ProtoReader.EndSubItem(token2, b);
                                break;
                            }
                            // In the unpacked form, each value has its own header.
                            // TryReadFieldHeader consumes the following header only if it is also
                            // field 12, so consecutive entries are read here in one pass.
                            num2 = b.FieldNumber;
                            do
                            {
                                // The outer loop has already read the first value's header, so the
                                // do-while reads a value before it looks for another field 12
                                // header.
                                curCardAutoIdList.Add(b.ReadInt32());
                            }
                            while (b.TryReadFieldHeader(num2));
                            break;
                        }

                    case 13:
                        {
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_SummonerData obj13 = new Acme.Protoes.G_Fight_SummonerData();
                                ProtoReader.NoteObject(obj13, b);
                                a = obj13;
                            }
                            System.Collections.Generic.List<Acme.Protoes.G_Fight_ChaData> chaList = a.ChaList;
                            if (chaList == null)
                            {
                                chaList = new System.Collections.Generic.List<Acme.Protoes.G_Fight_ChaData>();
                            }
                            num2 = b.FieldNumber;
                            do
                            {
                                System.Collections.Generic.List<Acme.Protoes.G_Fight_ChaData> list7 = chaList;
                                token = ProtoReader.StartSubItem(b);
                                // As with field 11, each character entry is read into a fresh
                                // object and appended in wire order.
                                Acme.Protoes.G_Fight_ChaData data6 = Read((Acme.Protoes.G_Fight_ChaData)null, b);
                                ProtoReader.EndSubItem(token, b);
                                list7.Add(data6);
                            }
                            while (b.TryReadFieldHeader(num2));
                            break;
                        }

                    case 14:
                        {
                            if (object.ReferenceEquals(a, null))
                            {
                                Acme.Protoes.G_Fight_SummonerData obj14 = new Acme.Protoes.G_Fight_SummonerData();
                                ProtoReader.NoteObject(obj14, b);
                                a = obj14;
                            }
                            System.Collections.Generic.List<Acme.Protoes.G_Fight_RuneData> runeList = a.RuneList;
                            if (runeList == null)
                            {
                                runeList = new System.Collections.Generic.List<Acme.Protoes.G_Fight_RuneData>();
                            }
                            num2 = b.FieldNumber;
                            do
                            {
                                System.Collections.Generic.List<Acme.Protoes.G_Fight_RuneData> list9 = runeList;
                                token = ProtoReader.StartSubItem(b);
                                // As with field 11, each rune entry is read into a fresh object
                                // and appended in wire order.
                                Acme.Protoes.G_Fight_RuneData data8 = Read((Acme.Protoes.G_Fight_RuneData)null, b);
                                ProtoReader.EndSubItem(token, b);
                                list9.Add(data8);
                            }
                            while (b.TryReadFieldHeader(num2));
                            break;
                        }

                    // Any other field number is kept as extension data on the summoner.
                    default:
                        if (object.ReferenceEquals(a, null))
                        {
                            Acme.Protoes.G_Fight_SummonerData obj15 = new Acme.Protoes.G_Fight_SummonerData();
                            ProtoReader.NoteObject(obj15, b);
                            a = obj15;
                        }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            // An empty summoner message with a null a still returns a new, noted instance.
            if (object.ReferenceEquals(a, null))
            {
                Acme.Protoes.G_Fight_SummonerData obj16 = new Acme.Protoes.G_Fight_SummonerData();
                ProtoReader.NoteObject(obj16, b);
                a = obj16;
            }
            return a;
        }

        /// <summary>
        /// Writes the specified g player data.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        private static void Write(Acme.Protoes.G_PlayerData a, ProtoWriter b)
        {
            // Writes player data. PlayerId in field 2 and NickName in field 4 are optional
            // strings. HeadId, PlayerLv, IsRobot and KingLevel are always written, as varints in
            // fields 3, 5, 6 and 7. Field 1 is not used.
            Type type = a.GetType();
            if (type != typeof(Acme.Protoes.G_PlayerData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_PlayerData), type);
            }
            string playerId = a.PlayerId;
            // Strings are written only when non-null. An empty string is still written, as a
            // zero-length field.
            if (playerId != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(playerId, b);
            }
            // HeadId goes in field 3 with header byte 24.
            int headId = a.HeadId;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(headId, b);
            // NickName uses field 4 with header byte 34 and follows the same null rule as
            // PlayerId.
            string nickName = a.NickName;
            if (nickName != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                ProtoWriter.WriteString(nickName, b);
            }
            int playerLv = a.PlayerLv;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(playerLv, b);
            bool isRobot = a.IsRobot;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            // The bool goes on the wire as a varint of 0 or 1 and is always written.
            ProtoWriter.WriteBoolean(isRobot, b);
            // KingLevel goes in field 7 with header byte 56.
            int kingLevel = a.KingLevel;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(kingLevel, b);
            // Preserved unknown fields go last, after all known fields.
            ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
