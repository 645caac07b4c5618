namespace Acme.Client
{
    using System;
    using System.Collections.Generic;
    using Acme.Protoes;
    using ProtoBuf;
    using ProtoBuf.Meta;

    public sealed partial class PbSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes one battle record as fields 1, 3, 4, 5 and 11, in that order, followed by any
        /// preserved unknown fields. When the record is nested, the calling Write has already
        /// written its field header and opened its sub-item, so this method writes only the
        /// record's contents. value must not be null, because the first step calls GetType on it.
        /// </summary>
        private static void Write(Acme.Protoes.G_Fight_BattleRec value, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is serialized. A derived instance throws instead of silently
            // losing its extra members.
            if (value.GetType() != typeof(Acme.Protoes.G_Fight_BattleRec))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_BattleRec), value.GetType());
            }
            // The property is read once into a local, so the null check and the loop both work on
            // the same list even if the property getter builds or swaps lists.
            List<Acme.Protoes.SeaterFResult> resultList = value.FResultList;
            if (resultList != null)
            {
                List<Acme.Protoes.SeaterFResult> results = resultList;
                // Elements go out in list order, and Read appends them in the order they arrive,
                // so the order of the results survives a round trip.
                foreach (Acme.Protoes.SeaterFResult element in results)
                {
                    // Repeated messages are written unpacked: every element gets its own field-1
                    // header and a length-prefixed sub-item. A null or empty list writes nothing.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // The StartSubItem/EndSubItem pair must wrap the nested Write so that the
                    // length prefix covers exactly the nested bytes. A mismatched token corrupts
                    // the stream.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(element, writer);
                    // Overload resolution picks the SeaterFResult Write from the element's static
                    // type, so this line keeps working only while that overload exists with a
                    // matching signature.
                    Write(element, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // GameData is a single nested message. When it is null, field 3 is left out entirely
            // instead of being written as an empty sub-message, and the reader then leaves
            // GameData as it was.
            Acme.Protoes.G_Fight_GameData gameData = value.GameData;
            if (gameData != null)
            {
                // WireType.String is the length-delimited wire type, and it is used here for every
                // nested message as well as for strings and bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken gameDataToken = ProtoBuf.ProtoWriter.StartSubItem(gameData, writer);
                Write(gameData, writer);
                ProtoBuf.ProtoWriter.EndSubItem(gameDataToken, writer);
            }
            // Summoner data uses the same unpacked pattern as the results under field 1: one
            // field-4 header and one length-prefixed sub-item per element, and nothing at all for
            // a null or empty list.
            List<Acme.Protoes.G_Fight_SummonerData> summonerDataList = value.SummonerDataList;
            if (summonerDataList != null)
            {
                List<Acme.Protoes.G_Fight_SummonerData> summoners = summonerDataList;
                foreach (Acme.Protoes.G_Fight_SummonerData element in summoners)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(element, writer);
                    // This call resolves to the G_Fight_SummonerData overload. The token from
                    // StartSubItem on the previous line must be the one passed to EndSubItem right
                    // after it.
                    Write(element, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // EndSpeedTime is written on every call, even when it is 0, because value-type fields
            // have no null check. Reading therefore always sees field 5.
            int endSpeedTime = value.EndSpeedTime;
            // A negative int32 as a varint takes ten bytes on the wire, since WriteInt32
            // sign-extends it. For example, -1 is encoded as ten bytes, while 1 takes one byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(endSpeedTime, writer);
            // Operation entries are the last known field. Each entry is written by the OpElem
            // overload in this file, so any change to that overload's field layout also changes
            // what field 11 carries here.
            List<Acme.Protoes.G_Fight_BattleRec_OpElem> opElemList = value.OpElemList;
            if (opElemList != null)
            {
                List<Acme.Protoes.G_Fight_BattleRec_OpElem> opElems = opElemList;
                foreach (Acme.Protoes.G_Fight_BattleRec_OpElem element in opElems)
                {
                    // Field numbers 6 to 10 are skipped, and the read side also switches on 11.
                    // Both sides must use the same numbers.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(element, writer);
                    // Resolves to Write(G_Fight_BattleRec_OpElem) below, which writes SpeedTime,
                    // OpName, Data and any preserved unknown fields of the entry.
                    Write(element, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields kept from a read are written last, after all known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Fills a battle record from the reader. A non-null value passed in receives the incoming
        /// fields merged on top of what it holds, while null lets the first field create the
        /// instance. Fields may arrive in any order and may repeat, and each number is handled by
        /// its own case.
        /// </summary>
        private static Acme.Protoes.G_Fight_BattleRec Read(Acme.Protoes.G_Fight_BattleRec value, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream, which ends
            // the loop. A positive number is the field just read, and its wire type is left in the
            // reader for the matching Read call.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            // The message object is created lazily when the first field arrives,
                            // and NoteObject registers it with the reader for reference tracking.
                            // This same pattern repeats in every case.
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleRec();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // When the record already holds a result list, it is reused, so
                            // entries read now are appended after the entries that were already
                            // there.
                            List<Acme.Protoes.SeaterFResult> resultList = value.FResultList;
                            if (resultList == null)
                            {
                                resultList = new List<Acme.Protoes.SeaterFResult>();
                            }
                            // The do/while reads consecutive repeats of the same field number in
                            // one pass. TryReadFieldHeader only consumes the next header when it
                            // matches this field, so a different field goes back to the outer
                            // loop.
                            int field = reader.FieldNumber;
                            do
                            {
                                List<Acme.Protoes.SeaterFResult> target = resultList;
                                // StartSubItem reads the length prefix and limits the reader to
                                // that many bytes. The nested Read therefore stops at the element
                                // boundary, even though it loops on ReadFieldHeader in the same
                                // way.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element starts from null, so every repeated entry becomes a
                                // new object and never merges into an earlier one.
                                Acme.Protoes.SeaterFResult item = Read((Acme.Protoes.SeaterFResult) null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                // The item is added only after EndSubItem returns, so a failure
                                // inside the nested read throws before anything from a half-read
                                // element is appended.
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                            break;
                        }
                    case 3:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleRec();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // For a singular nested message, the existing GameData is passed in. A
                            // second occurrence of field 3 then merges into the same object
                            // instead of replacing it, which matches protobuf merge rules.
                            Acme.Protoes.G_Fight_GameData current = value.GameData;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The nested Read receives the GameData already held, which is how a
                            // second field 3 merges into the same object.
                            Acme.Protoes.G_Fight_GameData read = Read(current, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            Acme.Protoes.G_Fight_GameData gameData = read;
                            // The property is only assigned when the read gives back an object, so
                            // an existing GameData is never cleared to null here.
                            if (gameData != null)
                            {
                                value.GameData = gameData;
                            }
                            break;
                        }
                    // Summoner entries follow the field-1 pattern under number 4. Consecutive
                    // field-4 entries are taken in one do/while pass before control returns to the
                    // switch.
                    case 4:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleRec();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            List<Acme.Protoes.G_Fight_SummonerData> summonerDataList = value.SummonerDataList;
                            if (summonerDataList == null)
                            {
                                summonerDataList = new List<Acme.Protoes.G_Fight_SummonerData>();
                            }
                            int field = reader.FieldNumber;
                            do
                            {
                                List<Acme.Protoes.G_Fight_SummonerData> target = summonerDataList;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing null makes each summoner entry a new object, so two
                                // field-4 entries never merge into one.
                                Acme.Protoes.G_Fight_SummonerData item = Read((Acme.Protoes.G_Fight_SummonerData) null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                            break;
                        }
                    case 5:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleRec();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // ReadInt32 accepts the ten-byte sign-extended varint that WriteInt32
                            // produces, so negative EndSpeedTime values round trip. A later field
                            // 5 overwrites an earlier one, so the last value wins.
                            int endSpeedTime = reader.ReadInt32();
                            value.EndSpeedTime = endSpeedTime;
                            break;
                        }
                    // Number 11 must match the header written for operation entries in Write.
                    // Numbers 6 through 10 have no case and go to default.
                    case 11:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleRec();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            List<Acme.Protoes.G_Fight_BattleRec_OpElem> opElemList = value.OpElemList;
                            if (opElemList == null)
                            {
                                opElemList = new List<Acme.Protoes.G_Fight_BattleRec_OpElem>();
                            }
                            int field = reader.FieldNumber;
                            do
                            {
                                List<Acme.Protoes.G_Fight_BattleRec_OpElem> target = opElemList;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each operation entry is read by the OpElem Read below, starting
                                // from null, so every entry becomes its own object.
                                Acme.Protoes.G_Fight_BattleRec_OpElem item = Read((Acme.Protoes.G_Fight_BattleRec_OpElem) null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                            break;
                        }
                    // Field 2, fields 6 through 10 and any other unlisted number end up here,
                    // along with fields from a newer peer that this code does not know.
                    default:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleRec();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // Unknown field numbers are kept as extension data on the object.
                            // AppendExtensionData in Write emits them again, so fields this code
                            // does not know about survive a round trip.
                            reader.AppendExtensionData(value);
                            break;
                        }
                }
            }

            // An empty payload with no fields still yields a fresh instance, so callers never get
            // null from a top-level read.
            if (value == null)
            {
                value = new Acme.Protoes.G_Fight_BattleRec();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            // On every path that does not throw, the returned object is non-null and is the same
            // instance that was passed in, if one was.
            return value;
        }

        /// <summary>
        /// Writes one operation entry. SpeedTime goes under field 1, OpName under 2 and Data under
        /// 3, followed by any preserved unknown fields. This overload writes no nested messages.
        /// </summary>
        private static void Write(Acme.Protoes.G_Fight_BattleRec_OpElem value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(Acme.Protoes.G_Fight_BattleRec_OpElem))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_BattleRec_OpElem), value.GetType());
            }
            int speedTime = value.SpeedTime;
            // SpeedTime is always written, while OpName and Data are only written when they are
            // non-null. A null field and an absent field therefore read back the same way.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Like EndSpeedTime, SpeedTime is a plain int written as a varint. A value of 0 takes
            // two bytes with its header, and a negative value takes ten bytes for the value alone.
            ProtoBuf.ProtoWriter.WriteInt32(speedTime, writer);
            string opName = value.OpName;
            if (opName != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // WriteString emits a length prefix and then the UTF-8 bytes. An empty string is
                // not null, so it still writes field 2 with length 0 and reads back as an empty
                // string, not null.
                ProtoBuf.ProtoWriter.WriteString(opName, writer);
            }
            byte[] data = value.Data;
            if (data != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                // WriteBytes writes a length prefix and then the raw bytes. An empty array still
                // produces field 3 with length 0.
                ProtoBuf.ProtoWriter.WriteBytes(data, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads one operation entry, creating it when the first field arrives. Its caller in the
        /// battle record Read always passes null, so each call here returns a new entry.
        /// </summary>
        private static Acme.Protoes.G_Fight_BattleRec_OpElem Read(Acme.Protoes.G_Fight_BattleRec_OpElem value, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleRec_OpElem();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            int speedTime = reader.ReadInt32();
                            // A repeated field 1 overwrites SpeedTime, so the last value on the
                            // wire wins.
                            value.SpeedTime = speedTime;
                            break;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleRec_OpElem();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            string opName = reader.ReadString();
                            // A null result leaves any previous OpName untouched.
                            if (opName != null)
                            {
                                value.OpName = opName;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleRec_OpElem();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // AppendBytes is given the current Data. Under protobuf rules, a
                            // repeated field 3 concatenates onto the bytes already present rather
                            // than replacing them.
                            byte[] data = ProtoBuf.ProtoReader.AppendBytes(value.Data, reader);
                            if (data != null)
                            {
                                value.Data = data;
                            }
                            break;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleRec_OpElem();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // Any number other than 1, 2 or 3 is kept as extension data and
                            // written back by the AppendExtensionData call at the end of the
                            // OpElem Write.
                            reader.AppendExtensionData(value);
                            break;
                        }
                }
            }

            // With no fields present, an empty OpElem is returned, with SpeedTime 0 and a null
            // name and data.
            if (value == null)
            {
                value = new Acme.Protoes.G_Fight_BattleRec_OpElem();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }

        /// <summary>
        /// Writes a battle request. The lobby mode goes under field 1 as the enum's integer value,
        /// IsQuickRst under 2, seater entries under 11, and then any preserved unknown fields.
        /// </summary>
        private static void Write(Acme.Protoes.G_Fight_BattleReqData value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(Acme.Protoes.G_Fight_BattleReqData))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_BattleReqData), value.GetType());
            }
            Acme.Protoes.Lobby_LobbyPattern lobbyPattern = value.LobbyPattern;
            // The header is written before the switch checks the value. When a value is rejected,
            // the stream has already received a header with no payload.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // The header for field 1 is already written at this point, so a value outside the
            // listed members reaches ThrowEnumException after that header. The write is then
            // aborted and not completed.
            switch (lobbyPattern)
            {
                case Lobby_LobbyPattern.Arena:
                    {
                        // Each case writes the member cast to int. For a round trip, that number
                        // must equal the number the read mapping gives for the same member, for
                        // example 11 for JJ, or reading the message back throws or picks the wrong
                        // mode.
                        ProtoBuf.ProtoWriter.WriteInt32((int) Lobby_LobbyPattern.Arena, writer);
                        break;
                    }
                case Lobby_LobbyPattern.Tower:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) Lobby_LobbyPattern.Tower, writer);
                        break;
                    }
                case Lobby_LobbyPattern.FriendPK:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) Lobby_LobbyPattern.FriendPK, writer);
                        break;
                    }
                case Lobby_LobbyPattern.JSBattle:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) Lobby_LobbyPattern.JSBattle, writer);
                        break;
                    }
                case Lobby_LobbyPattern.KK:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) Lobby_LobbyPattern.KK, writer);
                        break;
                    }
                case Lobby_LobbyPattern.JJ:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) Lobby_LobbyPattern.JJ, writer);
                        break;
                    }
                case Lobby_LobbyPattern.Hook:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) Lobby_LobbyPattern.Hook, writer);
                        break;
                    }
                case Lobby_LobbyPattern.EvE:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) Lobby_LobbyPattern.EvE, writer);
                        break;
                    }
                case Lobby_LobbyPattern.YuanZheng:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) Lobby_LobbyPattern.YuanZheng, writer);
                        break;
                    }
                default:
                    {
                        // Any value not named above is rejected here rather than written as a raw
                        // integer. New members must get a case both here and in the read mapping,
                        // or writing and reading them will throw.
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer, lobbyPattern);
                        break;
                    }
            }

            // The boolean is always written, so false still emits field 2 with a 0 varint.
            bool isQuickRst = value.IsQuickRst;
            // IsQuickRst always goes out, so the reader always sees field 2 from this writer, even
            // when the value is false.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(isQuickRst, writer);
            // Seater entries go out in list order, one field-11 sub-item each. A null or empty
            // list writes no field 11 at all.
            List<Acme.Protoes.G_Fight_SeaterData> seaterList = value.SeaterList;
            if (seaterList != null)
            {
                List<Acme.Protoes.G_Fight_SeaterData> seaters = seaterList;
                foreach (Acme.Protoes.G_Fight_SeaterData element in seaters)
                {
                    // Seater entries use field number 11, and the read side handles the same
                    // number.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(element, writer);
                    // Resolves to the G_Fight_SeaterData overload, chosen from the element's
                    // static type.
                    Write(element, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields kept from an earlier read are written after the seaters, at the end
            // of the request.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Fills a battle request from the reader. The lobby mode is checked against a fixed set of
        /// numbers, so a request with an unlisted mode throws instead of returning.
        /// </summary>
        private static Acme.Protoes.G_Fight_BattleReqData Read(Acme.Protoes.G_Fight_BattleReqData value, ProtoBuf.ProtoReader reader)
        {
            // This holds the decoded mode across loop iterations. Every case that does not throw
            // assigns it before it is stored, so the default value is never written into the
            // message.
            Acme.Protoes.Lobby_LobbyPattern lobbyPattern = default(Acme.Protoes.Lobby_LobbyPattern);
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleReqData();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // The raw varint is read first and mapped by hand. For example, 13
                            // selects EvE, while 4 falls through to the default case and throws.
                            int rawPattern = reader.ReadInt32();
                            // Only the raw numbers 1, 2, 3, 5, 6, 11, 12, 13 and 14 map to a lobby
                            // mode. Any other number, including 0, goes to ThrowEnumException, so
                            // an unknown mode fails the whole read instead of being kept as an
                            // unknown value.
                            switch (rawPattern)
                            {
                                case 1:
                                    {
                                        lobbyPattern = Lobby_LobbyPattern.Arena;
                                        break;
                                    }
                                case 2:
                                    {
                                        lobbyPattern = Lobby_LobbyPattern.Tower;
                                        break;
                                    }
                                case 3:
                                    {
                                        lobbyPattern = Lobby_LobbyPattern.FriendPK;
                                        break;
                                    }
                                case 5:
                                    {
                                        lobbyPattern = Lobby_LobbyPattern.JSBattle;
                                        break;
                                    }
                                case 6:
                                    {
                                        lobbyPattern = Lobby_LobbyPattern.KK;
                                        break;
                                    }
                                case 11:
                                    {
                                        lobbyPattern = Lobby_LobbyPattern.JJ;
                                        break;
                                    }
                                case 12:
                                    {
                                        lobbyPattern = Lobby_LobbyPattern.Hook;
                                        break;
                                    }
                                case 13:
                                    {
                                        lobbyPattern = Lobby_LobbyPattern.EvE;
                                        break;
                                    }
                                case 14:
                                    {
                                        lobbyPattern = Lobby_LobbyPattern.YuanZheng;
                                        break;
                                    }
                                default:
                                    {
                                        // Numbers 4 and 7 through 10 sit in gaps of the mapping,
                                        // so they land here just like 0, negative numbers and
                                        // anything above 14.
                                        reader.ThrowEnumException(typeof (Acme.Protoes.Lobby_LobbyPattern), rawPattern);
                                        break;
                                    }
                            }

                            // The decoded mode is only stored after the mapping succeeds. On an
                            // invalid number, the throw leaves LobbyPattern unchanged.
                            Acme.Protoes.Lobby_LobbyPattern readPattern = lobbyPattern;
                            // A repeated field 1 replaces the earlier mode, so the last valid mode
                            // on the wire wins.
                            value.LobbyPattern = readPattern;
                            break;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleReqData();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // ReadBoolean decodes a varint. Any value other than 0 becomes true.
                            bool isQuickRst = reader.ReadBoolean();
                            // A repeated field 2 overwrites IsQuickRst, so the last value wins.
                            value.IsQuickRst = isQuickRst;
                            break;
                        }
                    // Number 11 matches the seater header in Write. Numbers 3 through 10 have no
                    // case here and go to default.
                    case 11:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleReqData();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            List<Acme.Protoes.G_Fight_SeaterData> seaterList = value.SeaterList;
                            if (seaterList == null)
                            {
                                seaterList = new List<Acme.Protoes.G_Fight_SeaterData>();
                            }
                            int field = reader.FieldNumber;
                            do
                            {
                                List<Acme.Protoes.G_Fight_SeaterData> target = seaterList;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each seater entry starts from null, so every field-11 entry
                                // becomes its own G_Fight_SeaterData.
                                Acme.Protoes.G_Fight_SeaterData item = Read((Acme.Protoes.G_Fight_SeaterData) null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                            break;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleReqData();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // Numbers other than 1, 2 and 11 are kept as extension data and
                            // written again by the AppendExtensionData call in Write.
                            reader.AppendExtensionData(value);
                            break;
                        }
                }
            }

            // A request with no fields comes back with a default LobbyPattern that was never
            // checked against the valid set.
            if (value == null)
            {
                value = new Acme.Protoes.G_Fight_BattleReqData();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }

        /// <summary>
        /// Writes a battle summary. The record id goes under 1, the two players under 2 and 3, the
        /// winner id under 4 and the record time under 5. Every field is a reference type, so each
        /// one is left out when null.
        /// </summary>
        private static void Write(Acme.Protoes.G_Fight_BattleSummary value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(Acme.Protoes.G_Fight_BattleSummary))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_BattleSummary), value.GetType());
            }
            string battleRecId = value.BattleRecId;
            if (battleRecId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // A non-null empty id is still written, as field 1 with length 0.
                ProtoBuf.ProtoWriter.WriteString(battleRecId, writer);
            }
            // Both player slots use the same G_PlayerData layout and differ only in field number,
            // 2 or 3. Swapping the numbers swaps the players on the other side.
            Acme.Protoes.G_PlayerData firstPlayer = value.PlayerData_1;
            if (firstPlayer != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken firstToken = ProtoBuf.ProtoWriter.StartSubItem(firstPlayer, writer);
                // Resolves to the G_PlayerData overload. The second slot uses the same overload,
                // so a layout change there affects both players.
                Write(firstPlayer, writer);
                ProtoBuf.ProtoWriter.EndSubItem(firstToken, writer);
            }
            Acme.Protoes.G_PlayerData secondPlayer = value.PlayerData_2;
            if (secondPlayer != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken secondToken = ProtoBuf.ProtoWriter.StartSubItem(secondPlayer, writer);
                Write(secondPlayer, writer);
                ProtoBuf.ProtoWriter.EndSubItem(secondToken, writer);
            }
            // The winner is sent as a string id, and nothing here checks it against either player.
            string winPlayerId = value.WinPlayerId;
            if (winPlayerId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                // The winner id is written as given and is only left out when it is null.
                ProtoBuf.ProtoWriter.WriteString(winPlayerId, writer);
            }
            // RecTime travels as a string, so this code does no time parsing or validation.
            string recTime = value.RecTime;
            if (recTime != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                // An empty RecTime string is written as a zero-length field 5 and reads back as an
                // empty string.
                ProtoBuf.ProtoWriter.WriteString(recTime, writer);
            }
            // Preserved unknown fields come after field 5, so they appear at the end of the
            // summary on the wire.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Fills a battle summary from the reader. String fields are overwritten by each later
        /// occurrence, while the two player fields merge into the objects already held.
        /// </summary>
        private static Acme.Protoes.G_Fight_BattleSummary Read(Acme.Protoes.G_Fight_BattleSummary value, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleSummary();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // A null string result keeps the previous BattleRecId. The same rule
                            // applies to the other string fields of this message.
                            string battleRecId = reader.ReadString();
                            if (battleRecId != null)
                            {
                                value.BattleRecId = battleRecId;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleSummary();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // The existing first player is passed in so that a repeated field 2
                            // merges into it.
                            Acme.Protoes.G_PlayerData current = value.PlayerData_1;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The nested Read receives the first player already held, or null when
                            // there is none.
                            Acme.Protoes.G_PlayerData read = Read(current, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            Acme.Protoes.G_PlayerData playerData = read;
                            // The null guard keeps an existing first player whenever the nested
                            // read gives back null.
                            if (playerData != null)
                            {
                                value.PlayerData_1 = playerData;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleSummary();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // The second player merges the same way, under field 3.
                            Acme.Protoes.G_PlayerData current = value.PlayerData_2;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The nested read for field 3 receives the second player already held,
                            // so the two slots never share an object.
                            Acme.Protoes.G_PlayerData read = Read(current, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            Acme.Protoes.G_PlayerData playerData = read;
                            if (playerData != null)
                            {
                                value.PlayerData_2 = playerData;
                            }
                            break;
                        }
                    case 4:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleSummary();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // A repeated field 4 replaces the winner id, so the last non-null
                            // value wins.
                            string winPlayerId = reader.ReadString();
                            if (winPlayerId != null)
                            {
                                value.WinPlayerId = winPlayerId;
                            }
                            break;
                        }
                    case 5:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleSummary();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // RecTime is kept exactly as received, and a repeated field 5 replaces
                            // the earlier string.
                            string recTime = reader.ReadString();
                            if (recTime != null)
                            {
                                value.RecTime = recTime;
                            }
                            break;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_BattleSummary();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // Numbers other than 1 through 5 are kept as extension data and
                            // written back after the known fields.
                            reader.AppendExtensionData(value);
                            break;
                        }
                }
            }

            // An empty summary gives an instance whose string and player fields are all null.
            if (value == null)
            {
                value = new Acme.Protoes.G_Fight_BattleSummary();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }

        /// <summary>
        /// Writes one cabala entry. AutoId, CabalaId and Lv go out as varints under 1 to 3, SrcTag
        /// under 4, Extend under 6, the OrgExObj entries under 7, and then any preserved unknown
        /// fields.
        /// </summary>
        private static void Write(Acme.Protoes.G_Fight_CabalaData value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(Acme.Protoes.G_Fight_CabalaData))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_CabalaData), value.GetType());
            }
            // AutoId, CabalaId and Lv are ints and are always written. Field 5 is skipped, so
            // number 5 arriving from a peer lands in extension data.
            int autoId = value.AutoId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // A negative AutoId takes ten bytes on the wire, just like the other int32 varints in
            // this file.
            ProtoBuf.ProtoWriter.WriteInt32(autoId, writer);
            int cabalaId = value.CabalaId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(cabalaId, writer);
            int level = value.Lv;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // Lv is always written, so a level of 0 still produces field 3 on the wire.
            ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            string srcTag = value.SrcTag;
            if (srcTag != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                // SrcTag is only written when it is non-null, so a null tag and a missing field
                // read back the same way.
                ProtoBuf.ProtoWriter.WriteString(srcTag, writer);
            }
            // Extend goes out as field 6, not field 5. The read side matches on 6.
            string extend = value.Extend;
            if (extend != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(extend, writer);
            }
            // Each OrgExObj entry is written as its own field-7 sub-message, in list order.
            // Reading appends them in the order they appear on the wire.
            List<Acme.Protoes.G_Fight_CabaValOrgExObj> orgExObjList = value.OrgExObjList;
            if (orgExObjList != null)
            {
                List<Acme.Protoes.G_Fight_CabaValOrgExObj> orgExObjs = orgExObjList;
                foreach (Acme.Protoes.G_Fight_CabaValOrgExObj element in orgExObjs)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(element, writer);
                    // Resolves to the CabaValOrgExObj overload below, which in turn writes its own
                    // ExpiredVal entries as nested sub-items.
                    Write(element, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Fills a cabala entry from the reader. It handles numbers 1, 2, 3, 4, 6 and 7 and keeps
        /// any other number as extension data.
        /// </summary>
        private static Acme.Protoes.G_Fight_CabalaData Read(Acme.Protoes.G_Fight_CabalaData value, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabalaData();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // A varint wider than 32 bits is narrowed by ReadInt32 and cannot be
                            // kept as a larger value.
                            int number = reader.ReadInt32();
                            value.AutoId = number;
                            break;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabalaData();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            int number = reader.ReadInt32();
                            // A repeated field 2 overwrites CabalaId, so the last value wins.
                            value.CabalaId = number;
                            break;
                        }
                    case 3:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabalaData();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            int number = reader.ReadInt32();
                            // A repeated field 3 overwrites Lv, so the last value wins.
                            value.Lv = number;
                            break;
                        }
                    case 4:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabalaData();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                // A null string result leaves the earlier SrcTag in place, and a
                                // non-null result replaces it.
                                value.SrcTag = text;
                            }
                            break;
                        }
                    // Field 6 is Extend. Number 5 is not handled and falls to the default case.
                    case 6:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabalaData();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                // Extend follows the same rule as SrcTag: null keeps the old
                                // value, and anything else replaces it.
                                value.Extend = text;
                            }
                            break;
                        }
                    case 7:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabalaData();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // An existing OrgExObj list is reused, so entries read now come after
                            // the entries already in it.
                            List<Acme.Protoes.G_Fight_CabaValOrgExObj> orgExObjList = value.OrgExObjList;
                            if (orgExObjList == null)
                            {
                                orgExObjList = new List<Acme.Protoes.G_Fight_CabaValOrgExObj>();
                            }
                            // As with the other repeated fields, consecutive field-7 entries are
                            // read in one pass.
                            int field = reader.FieldNumber;
                            do
                            {
                                List<Acme.Protoes.G_Fight_CabaValOrgExObj> target = orgExObjList;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each entry is read by the CabaValOrgExObj overload below,
                                // starting from null, so every field-7 entry is a separate object.
                                Acme.Protoes.G_Fight_CabaValOrgExObj item = Read((Acme.Protoes.G_Fight_CabaValOrgExObj) null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                            break;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabalaData();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // Field 5 and any number above 7 end up here, and they are written
                            // back unchanged after the known fields.
                            reader.AppendExtensionData(value);
                            break;
                        }
                }
            }

            // A message with no fields still gives a new default instance.
            if (value == null)
            {
                value = new Acme.Protoes.G_Fight_CabalaData();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }

        /// <summary>
        /// Writes one value entry. ParaName goes under field 1 when non-null, OrgVal under 2 as a
        /// fixed 32-bit float, the ExpiredVal entries under 3, and then any preserved unknown
        /// fields.
        /// </summary>
        private static void Write(Acme.Protoes.G_Fight_CabaValOrgExObj value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(Acme.Protoes.G_Fight_CabaValOrgExObj))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_CabaValOrgExObj), value.GetType());
            }
            string paraName = value.ParaName;
            if (paraName != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(paraName, writer);
            }
            float orgVal = value.OrgVal;
            // The Fixed32 wire type always takes four bytes, whatever the value. OrgVal is written
            // on every call, so 0 still appears as field 2.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(orgVal, writer);
            List<Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal> expiredValList = value.ExpiredValList;
            if (expiredValList != null)
            {
                List<Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal> expiredVals = expiredValList;
                foreach (Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal element in expiredVals)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(element, writer);
                    // Resolves to the ExpiredVal overload further down. That overload writes no
                    // nested messages, so the recursion ends there.
                    Write(element, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Fills a value entry from the reader, creating it when the first field arrives. The
        /// cabala Read always passes null, so each call here returns a new entry.
        /// </summary>
        private static Acme.Protoes.G_Fight_CabaValOrgExObj Read(Acme.Protoes.G_Fight_CabaValOrgExObj value, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabaValOrgExObj();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                value.ParaName = text;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabaValOrgExObj();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // ReadSingle reads the four fixed bytes back as a float. A repeated
                            // field 2 overwrites OrgVal, so the last value wins.
                            float number = reader.ReadSingle();
                            value.OrgVal = number;
                            break;
                        }
                    case 3:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabaValOrgExObj();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // An existing ExpiredVal list is reused, so new entries come after the
                            // ones it already holds.
                            List<Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal> expiredValList = value.ExpiredValList;
                            if (expiredValList == null)
                            {
                                expiredValList = new List<Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal>();
                            }
                            int field = reader.FieldNumber;
                            do
                            {
                                List<Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal> target = expiredValList;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Starting from null makes every field-3 entry its own ExpiredVal.
                                Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal item = Read((Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal) null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                            break;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabaValOrgExObj();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // Numbers other than 1, 2 and 3 are kept as extension data for the
                            // next Write.
                            reader.AppendExtensionData(value);
                            break;
                        }
                }
            }

            // A value entry with no fields comes back with a null ParaName and an OrgVal of 0.
            if (value == null)
            {
                value = new Acme.Protoes.G_Fight_CabaValOrgExObj();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }

        /// <summary>
        /// Writes one expired value: Src under field 1 when non-null, Val under 2 as a fixed 32-bit
        /// float, and then any preserved unknown fields. It is the innermost message here, with no
        /// sub-items of its own.
        /// </summary>
        private static void Write(Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal), value.GetType());
            }
            string src = value.Src;
            if (src != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // An empty Src is not null, so it is still written as field 1 with length 0.
                ProtoBuf.ProtoWriter.WriteString(src, writer);
            }
            float val = value.Val;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
            // Val is always written as four bytes, so 0 still goes out as field 2.
            ProtoBuf.ProtoWriter.WriteSingle(val, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Fills one expired value from the reader. Each field either replaces the earlier value or
        /// is kept as extension data.
        /// </summary>
        private static Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal Read(Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal value, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                // A null string result leaves the earlier Src in place.
                                value.Src = text;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            float number = reader.ReadSingle();
                            // A repeated field 2 overwrites Val, so the last value wins.
                            value.Val = number;
                            break;
                        }
                    default:
                        {
                            if (value == null)
                            {
                                value = new Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // Any number other than 1 or 2 is kept as extension data and written
                            // back by the ExpiredVal Write.
                            reader.AppendExtensionData(value);
                            break;
                        }
                }
            }

            // An expired value with no fields comes back with a null Src and a Val of 0.
            if (value == null)
            {
                value = new Acme.Protoes.G_Fight_CabaValOrgExObj.ExpiredVal();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
    }
}
