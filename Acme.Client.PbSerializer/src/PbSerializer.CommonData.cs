/*
 * Writes and reads a set of message types in protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, with one Write overload per type and, for most types, a matching
 * Read overload; C# overload resolution picks the right one from the static argument type. Nested
 * messages and list elements are handled by calling the sibling overload between StartSubItem and
 * EndSubItem, so SeaterFResult reaches Ana_Summoner and Reason_Awards and, through them,
 * AnaElem_UsedCard and TC. Each Read loops over field headers until the reader reports the end of
 * the current message, creating the object when it first needs one or merging into the object
 * passed in. Field numbers a Read has no case for are kept as extension data, and the message
 * Writes emit that data again after their own fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Acme.Client {
  public sealed partial class PbSerializer : TypeModel {
    /// <summary>
    /// Emits fields 1 to 5 in number order. The two ints go out even when zero, while the summoner,
    /// the award list and the string are left off when null, so a reader sees them as absent.
    /// </summary>
    private static void Write(Acme.Protoes.SeaterFResult obj, ProtoBuf.ProtoWriter writer) {
      // Only the exact type is accepted: an instance of a class derived from SeaterFResult throws
      // here instead of being written with just the base fields. Every message Write below starts
      // with the same check.
      if (((object)obj.GetType() != (object)typeof(Acme.Protoes.SeaterFResult))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.SeaterFResult), obj.GetType());
      int SeaterId = obj.SeaterId;
      // A field header followed by a varint; a negative SeaterId takes ten bytes on the wire,
      // because Int32 varints are sign-extended to 64 bits.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(SeaterId, writer);
      int OverState = obj.OverState;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(OverState, writer);
      Acme.Protoes.Ana_Summoner SummonerAna = obj.SummonerAna;
      if (SummonerAna != null) {
        // WireType.String marks a length-delimited payload. StartSubItem reserves the length
        // prefix, the nested Write fills the body, and EndSubItem sets the length, so the three
        // calls must stay paired and in this order.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(SummonerAna, writer);
        Write(SummonerAna, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      List<Acme.Protoes.Reason_Awards> ReasonAwardsList = obj.ReasonAwardsList;
      if (ReasonAwardsList != null) {
        // Each element gets its own field-4 header and length prefix, because message fields
        // cannot be packed. Two awards produce two separate field-4 records, and an empty list
        // writes nothing.
        foreach(Acme.Protoes.Reason_Awards item in ReasonAwardsList) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          Write(item, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
      }
      // OtherData is left out only when null; an empty string still writes a field-5 header with a
      // zero length.
      string OtherData = obj.OtherData;
      if (OtherData != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(OtherData, writer);
      }
      // Writes back any unknown fields that AppendExtensionData stored on this object during an
      // earlier Read, so data this code does not model survives a read-then-write round trip.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges the wire fields into obj, or into a new SeaterFResult created when the first field
    /// arrives. For a scalar field that appears twice, the later value wins.
    /// </summary>
    private static Acme.Protoes.SeaterFResult Read(Acme.Protoes.SeaterFResult obj, ProtoBuf.ProtoReader reader) {
      int field;
      // ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing
      // sub-item. That is how a nested Read knows where its own message stops without reading into
      // the parent's fields.
      while ((field = reader.ReadFieldHeader()) > 0) {
        int num;
        switch (field)
        {
        // An unknown field number is stored on the object as extension data rather than dropped,
        // and the next Write emits it again.
        default:
          // NoteObject registers the new instance with the reader before any field is set on it.
          // Every case repeats this lazy creation, so the object exists no matter which field
          // comes first.
          if ((obj == null)) { obj = new Acme.Protoes.SeaterFResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          continue;
        // If field 1 occurs twice, the second ReadInt32 overwrites SeaterId.
        case 1:
          {
            if ((obj == null)) { obj = new Acme.Protoes.SeaterFResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.SeaterId = num;
            continue;
          }
        case 2:
          {
            if ((obj == null)) { obj = new Acme.Protoes.SeaterFResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.OverState = num;
            continue;
          }
        case 3:
          {
            if ((obj == null)) { obj = new Acme.Protoes.SeaterFResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            // The current summoner is passed in, so the nested Read merges into it: a second
            // field-3 record adds to the summoner built from the first instead of replacing it.
            Acme.Protoes.Ana_Summoner SummonerAna = obj.SummonerAna;
            // StartSubItem reads the length prefix and limits the reader to that span, which makes
            // the nested ReadFieldHeader return 0 at its end. EndSubItem then restores the outer
            // limit.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            Acme.Protoes.Ana_Summoner readSummoner = Read(SummonerAna, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            Acme.Protoes.Ana_Summoner protoObject = readSummoner;
            if ((protoObject != null)) obj.SummonerAna = protoObject;
            continue;
          }
        case 4:
            {
              if ((obj == null)) { obj = new Acme.Protoes.SeaterFResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              List<Acme.Protoes.Reason_Awards> ReasonAwardsList = obj.ReasonAwardsList ?? new List<Acme.Protoes.Reason_Awards>();
              // num keeps the field number so that TryReadFieldHeader below consumes the next
              // header only when it is field 4 again. A run of three awards is read in one pass,
              // and any other header is left for the outer loop.
              num = reader.FieldNumber;
              do {
                List<Acme.Protoes.Reason_Awards> target = ReasonAwardsList;
                ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Each element starts from default, which is null, so the nested Read builds a
                // fresh Reason_Awards for every record, even for a zero-length one.
                Acme.Protoes.Reason_Awards item = Read(default(Acme.Protoes.Reason_Awards), reader);
                ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                target.Add(item);
              }
              while (reader.TryReadFieldHeader(num));
              continue;
            }
        case 5:
          {
            if ((obj == null)) { obj = new Acme.Protoes.SeaterFResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            string OtherData = reader.ReadString();
            if ((OtherData != null)) obj.OtherData = OtherData;
            continue;
          }
        }
      }
      // A message with no fields, such as a zero-length sub-item, still yields a new object with
      // default values. Read therefore never returns null, and the same closing step appears in
      // every Read below.
      if ((obj == null)) { obj = new Acme.Protoes.SeaterFResult(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// The channel travels as a varint with fixed numbers: Channel_Personal = 1, Channel_Global =
    /// 2, Channel_Conference = 3. Any other enum value, including an undefined cast, throws instead
    /// of writing a number the peer cannot map.
    /// </summary>
    private static void Write(Acme.Protoes.ShortMsg_Channel value, ProtoBuf.ProtoWriter writer) {
      // Unlike the inline channel encoding inside ShortMsg_ShortMsgData, this overload writes its
      // own field-1 header before the number.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      if (value == Acme.Protoes.ShortMsg_Channel.Channel_Personal) {
        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
      } else {
      if (value == Acme.Protoes.ShortMsg_Channel.Channel_Global) {
        ProtoBuf.ProtoWriter.WriteInt32(2, writer);
      } else {
      if (value == Acme.Protoes.ShortMsg_Channel.Channel_Conference) {
        ProtoBuf.ProtoWriter.WriteInt32(3, writer);
      } else {
      ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
      }}}
    }
    /// <summary>
    /// Reads only the varint at the reader's current position, so the caller must already have
    /// consumed the header. Raw 1, 2 and 3 map to the three channels; any other number, such as 0
    /// or 4, goes to ThrowEnumException.
    /// </summary>
    private static Acme.Protoes.ShortMsg_Channel Read(Acme.Protoes.ShortMsg_Channel value, ProtoBuf.ProtoReader reader) {
      // The starting value only satisfies definite assignment: every path below either sets result
      // or calls ThrowEnumException.
      Acme.Protoes.ShortMsg_Channel result = default(Acme.Protoes.ShortMsg_Channel);
      int raw = reader.ReadInt32();
      if (raw == 1) {
        result = Acme.Protoes.ShortMsg_Channel.Channel_Personal;
      } else {
      if (raw == 2) {
        result = Acme.Protoes.ShortMsg_Channel.Channel_Global;
      } else {
      if (raw == 3) {
        result = Acme.Protoes.ShortMsg_Channel.Channel_Conference;
      } else {
      reader.ThrowEnumException(typeof(Acme.Protoes.ShortMsg_Channel), raw);
      }}}
      return result;
    }
    private static void Write(Acme.Protoes.ShortMsg_ExtData obj, ProtoBuf.ProtoWriter writer) {
      // Both strings are optional on the wire. Null leaves the field out, while an empty string is
      // still written as a zero-length field, unlike Reason in Reason_Awards.
      if (((object)obj.GetType() != (object)typeof(Acme.Protoes.ShortMsg_ExtData))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.ShortMsg_ExtData), obj.GetType());
      string ConferenceId = obj.ConferenceId;
      if (ConferenceId != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(ConferenceId, writer);
      }
      string ConferenceName = obj.ConferenceName;
      if (ConferenceName != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(ConferenceName, writer);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Uses the same merge loop as the other Reads, with fields 1 and 2 as strings. A null from
    /// ReadString never clears a value the object already holds.
    /// </summary>
    private static Acme.Protoes.ShortMsg_ExtData Read(Acme.Protoes.ShortMsg_ExtData obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        switch (field)
        {
        default:
          if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ExtData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          continue;
        case 1:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ExtData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            string ConferenceId = reader.ReadString();
            if ((ConferenceId != null)) obj.ConferenceId = ConferenceId;
            continue;
          }
        case 2:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ExtData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            string ConferenceName = reader.ReadString();
            if ((ConferenceName != null)) obj.ConferenceName = ConferenceName;
            continue;
          }
        }
      }
      // A zero-length ExtData sub-message still returns an instance, with both strings at their
      // initial values.
      if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ExtData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Writes ten fields in number order. The ints, the timestamp and the channel always go out,
    /// even at zero, while the strings and ExtData go out only when non-null.
    /// </summary>
    private static void Write(Acme.Protoes.ShortMsg_ShortMsgData obj, ProtoBuf.ProtoWriter writer) {
      if (((object)obj.GetType() != (object)typeof(Acme.Protoes.ShortMsg_ShortMsgData))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.ShortMsg_ShortMsgData), obj.GetType());
      string Id = obj.Id;
      if (Id != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(Id, writer);
      }
      Acme.Protoes.ShortMsg_Channel Channel = obj.Channel;
      // The channel is encoded inline with the same 1/2/3 mapping as the standalone channel Write,
      // not by calling it. The mapping also appears in both channel Reads, so changing it means
      // editing all of these places.
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      if ((Channel == Acme.Protoes.ShortMsg_Channel.Channel_Personal)) {
        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
      } else {
      if ((Channel == Acme.Protoes.ShortMsg_Channel.Channel_Global)) {
        ProtoBuf.ProtoWriter.WriteInt32(2, writer);
      } else {
      if ((Channel == Acme.Protoes.ShortMsg_Channel.Channel_Conference)) {
        ProtoBuf.ProtoWriter.WriteInt32(3, writer);
      } else {
      // An undefined value such as (ShortMsg_Channel)99 throws here, after the field-2 header has
      // already been written.
      ProtoBuf.ProtoWriter.ThrowEnumException(writer, Channel);
      }}}
      string SenderId = obj.SenderId;
      if (SenderId != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(SenderId, writer);
      }
      string SenderName = obj.SenderName;
      if (SenderName != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(SenderName, writer);
      }
      // SenderHeadId and ImportLv are plain int32 varints and are written even when zero.
      int SenderHeadId = obj.SenderHeadId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(SenderHeadId, writer);
      string RcvId = obj.RcvId;
      if (RcvId != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(RcvId, writer);
      }
      long RcvTimestamp = obj.RcvTimestamp;
      // The timestamp is a 64-bit varint: positive values take at most nine bytes, and a negative
      // value takes ten.
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(RcvTimestamp, writer);
      string Content = obj.Content;
      if (Content != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(Content, writer);
      }
      int ImportLv = obj.ImportLv;
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(ImportLv, writer);
      Acme.Protoes.ShortMsg_ExtData ExtData = obj.ExtData;
      if (ExtData != null) {
        // ExtData is nested as a length-delimited sub-message under field 10, with the same
        // Start/Write/End pairing as the summoner in SeaterFResult.
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(ExtData, writer);
        Write(ExtData, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges into obj field by field; case 2 turns the channel number back into the enum with the
    /// same mapping used by the Writes.
    /// </summary>
    private static Acme.Protoes.ShortMsg_ShortMsgData Read(Acme.Protoes.ShortMsg_ShortMsgData obj, ProtoBuf.ProtoReader reader) {
      // channel lives outside the loop and keeps its default until a field-2 record arrives. It is
      // copied to obj only inside case 2, so a message without field 2 leaves obj.Channel as it
      // was.
      Acme.Protoes.ShortMsg_Channel channel = default(Acme.Protoes.ShortMsg_Channel);
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        int num;
        switch (field)
        {
        default:
          if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          continue;
        case 1:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            string Id = reader.ReadString();
            if ((Id != null)) obj.Id = Id;
            continue;
          }
        case 2:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            // The channel number is read as a bare varint; 1, 2 and 3 are the only values
            // accepted.
            int rawChannel = reader.ReadInt32();
            if (rawChannel == 1) {
              channel = Acme.Protoes.ShortMsg_Channel.Channel_Personal;
            } else {
            if (rawChannel == 2) {
              channel = Acme.Protoes.ShortMsg_Channel.Channel_Global;
            } else {
            if (rawChannel == 3) {
              channel = Acme.Protoes.ShortMsg_Channel.Channel_Conference;
            } else {
            reader.ThrowEnumException(typeof(Acme.Protoes.ShortMsg_Channel), rawChannel);
            }}}
            // A valid number is stored immediately. An invalid one reaches ThrowEnumException
            // before this assignment, so obj.Channel keeps its previous value.
            obj.Channel = channel;
            continue;
          }
        case 3:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            string SenderId = reader.ReadString();
            if ((SenderId != null)) obj.SenderId = SenderId;
            continue;
          }
        case 4:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            string SenderName = reader.ReadString();
            if ((SenderName != null)) obj.SenderName = SenderName;
            continue;
          }
        case 5:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.SenderHeadId = num;
            continue;
          }
        case 6:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            string RcvId = reader.ReadString();
            if ((RcvId != null)) obj.RcvId = RcvId;
            continue;
          }
        case 7:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            // ReadInt64 covers the full signed range, so a ten-byte varint decodes to a negative
            // timestamp.
            long rcvTimestamp = reader.ReadInt64();
            obj.RcvTimestamp = rcvTimestamp;
            continue;
          }
        case 8:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            string Content = reader.ReadString();
            if ((Content != null)) obj.Content = Content;
            continue;
          }
        case 9:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.ImportLv = num;
            continue;
          }
        case 10:
          {
            if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            // The existing ExtData is passed to the nested Read, so a repeated field 10 merges its
            // strings into it: a second record carrying only field 2 keeps the ConferenceId from
            // the first.
            Acme.Protoes.ShortMsg_ExtData ExtData = obj.ExtData;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            Acme.Protoes.ShortMsg_ExtData readExtData = Read(ExtData, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            Acme.Protoes.ShortMsg_ExtData protoObject = readExtData;
            if ((protoObject != null)) obj.ExtData = protoObject;
            continue;
          }
        }
      }
      if ((obj == null)) { obj = new Acme.Protoes.ShortMsg_ShortMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Uses field numbers 1 and 3 only; there is no field 2. GoodsId and InventoryCnt have the same
    /// numbers as in Store_RdGoodsData.
    /// </summary>
    private static void Write(Acme.Protoes.Store_GoodsData obj, ProtoBuf.ProtoWriter writer) {
      if (((object)obj.GetType() != (object)typeof(Acme.Protoes.Store_GoodsData))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.Store_GoodsData), obj.GetType());
      int GoodsId = obj.GoodsId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(GoodsId, writer);
      int InventoryCnt = obj.InventoryCnt;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(InventoryCnt, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static Acme.Protoes.Store_GoodsData Read(Acme.Protoes.Store_GoodsData obj, ProtoBuf.ProtoReader reader) {
      int field;
      // Field 2 has no case here. A field-2 varint, for example the Discount in a
      // Store_RdGoodsData payload, falls to default, is kept as extension data, and is written
      // back after field 3 by the next Write.
      while ((field = reader.ReadFieldHeader()) > 0) {
        int num;
        switch (field)
        {
        default:
          if ((obj == null)) { obj = new Acme.Protoes.Store_GoodsData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          continue;
        case 1:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Store_GoodsData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.GoodsId = num;
            continue;
          }
        case 3:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Store_GoodsData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.InventoryCnt = num;
            continue;
          }
        }
      }
      if ((obj == null)) { obj = new Acme.Protoes.Store_GoodsData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Writes three int32 varints, 1 to 3, all of them even when zero. Fields 1 and 3 have the same
    /// numbers and types as in Store_GoodsData.
    /// </summary>
    private static void Write(Acme.Protoes.Store_RdGoodsData obj, ProtoBuf.ProtoWriter writer) {
      if (((object)obj.GetType() != (object)typeof(Acme.Protoes.Store_RdGoodsData))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.Store_RdGoodsData), obj.GetType());
      int GoodsId = obj.GoodsId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(GoodsId, writer);
      int Discount = obj.Discount;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(Discount, writer);
      int InventoryCnt = obj.InventoryCnt;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(InventoryCnt, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Each of the three cases overwrites its property with the last value seen for that field
    /// number.
    /// </summary>
    private static Acme.Protoes.Store_RdGoodsData Read(Acme.Protoes.Store_RdGoodsData obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        int num;
        switch (field)
        {
        default:
          if ((obj == null)) { obj = new Acme.Protoes.Store_RdGoodsData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          continue;
        case 1:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Store_RdGoodsData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.GoodsId = num;
            continue;
          }
        case 2:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Store_RdGoodsData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.Discount = num;
            continue;
          }
        case 3:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Store_RdGoodsData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.InventoryCnt = num;
            continue;
          }
        }
      }
      if ((obj == null)) { obj = new Acme.Protoes.Store_RdGoodsData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// MsgId always goes out. Extend is written as a length-delimited blob only when non-null, and
    /// an empty array still produces a header with a zero length.
    /// </summary>
    private static void Write(Acme.Protoes.Sys_ByteMsgData obj, ProtoBuf.ProtoWriter writer) {
      if (((object)obj.GetType() != (object)typeof(Acme.Protoes.Sys_ByteMsgData))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.Sys_ByteMsgData), obj.GetType());
      int MsgId = obj.MsgId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(MsgId, writer);
      byte[] Extend = obj.Extend;
      if (Extend != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteBytes(Extend, writer);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static Acme.Protoes.Sys_ByteMsgData Read(Acme.Protoes.Sys_ByteMsgData obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        switch (field)
        {
        default:
          if ((obj == null)) { obj = new Acme.Protoes.Sys_ByteMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          continue;
        case 1:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Sys_ByteMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            int MsgId = reader.ReadInt32();
            obj.MsgId = MsgId;
            continue;
          }
        case 2:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Sys_ByteMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            // AppendBytes adds the field's bytes onto any array already in obj.Extend instead of
            // replacing it. Merging into an object that holds 3 bytes, or meeting field 2 twice,
            // gives for example 3 plus 2 bytes as one 5-byte array.
            byte[] extend = ProtoBuf.ProtoReader.AppendBytes(obj.Extend, reader);
            if ((extend != null)) obj.Extend = extend;
            continue;
          }
        }
      }
      if ((obj == null)) { obj = new Acme.Protoes.Sys_ByteMsgData(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Every scalar is written even at its default; the two booleans go out as varint 0 or 1, and
    /// ToTime as a 64-bit varint.
    /// </summary>
    private static void Write(Acme.Protoes.Tarvern_Quest obj, ProtoBuf.ProtoWriter writer) {
      if (((object)obj.GetType() != (object)typeof(Acme.Protoes.Tarvern_Quest))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.Tarvern_Quest), obj.GetType());
      int Id = obj.Id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(Id, writer);
      int QuestId = obj.QuestId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(QuestId, writer);
      bool IsLocked = obj.IsLocked;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(IsLocked, writer);
      long ToTime = obj.ToTime;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(ToTime, writer);
      bool IsFinished = obj.IsFinished;
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(IsFinished, writer);
      List<long> WorkCardEidList = obj.WorkCardEidList;
      if (WorkCardEidList != null) {
        // Each id in WorkCardEidList becomes its own field-6 varint record rather than a packed
        // block, so a list of three ids writes three headers.
        foreach(long item in WorkCardEidList) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt64(item, writer);
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Writes field numbers 4 and 5 only. Card entries are nested messages, and dead ids are
    /// unpacked varints with one header each.
    /// </summary>
    private static void Write(Acme.Protoes.Ana_Summoner obj, ProtoBuf.ProtoWriter writer) {
      if (((object)obj.GetType() != (object)typeof(Acme.Protoes.Ana_Summoner))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.Ana_Summoner), obj.GetType());
      List<Acme.Protoes.Ana_Summoner.AnaElem_UsedCard> AnaData_UseMonsterCard = obj.AnaData_UseMonsterCard;
      if (AnaData_UseMonsterCard != null) {
        foreach(Acme.Protoes.Ana_Summoner.AnaElem_UsedCard item in AnaData_UseMonsterCard) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          Write(item, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      List<long> DiedEidList = obj.DiedEidList;
      if (DiedEidList != null) {
        foreach(long item in DiedEidList) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt64(item, writer);
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Besides unknown fields, this Read handles only fields 4 and 5, the same two the Write emits.
    /// </summary>
    private static Acme.Protoes.Ana_Summoner Read(Acme.Protoes.Ana_Summoner obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        int num;
        switch (field)
        {
        default:
          if ((obj == null)) { obj = new Acme.Protoes.Ana_Summoner(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          continue;
        case 4:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Ana_Summoner(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            List<Acme.Protoes.Ana_Summoner.AnaElem_UsedCard> AnaData_UseMonsterCard = obj.AnaData_UseMonsterCard ?? new List<Acme.Protoes.Ana_Summoner.AnaElem_UsedCard>();
            // The same run-reading pattern as the award list in SeaterFResult: consecutive field-4
            // records are read in one do/while, each as a fresh AnaElem_UsedCard.
            num = reader.FieldNumber;
            do {
              List<Acme.Protoes.Ana_Summoner.AnaElem_UsedCard> target = AnaData_UseMonsterCard;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Acme.Protoes.Ana_Summoner.AnaElem_UsedCard item = Read(default(Acme.Protoes.Ana_Summoner.AnaElem_UsedCard), reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            }
            while (reader.TryReadFieldHeader(num));
            continue;
          }
        case 5:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Ana_Summoner(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            List<long> DiedEidList = obj.DiedEidList ?? new List<long>();
            // Field 5 is accepted in both encodings. A length-delimited block is read as packed
            // varints until the sub-item ends; otherwise there is one varint per header.
            if ((reader.WireType == WireType.String)) {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) DiedEidList.Add(reader.ReadInt64());
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              continue;
            }
            // In the unpacked form, the first value's header has already been consumed.
            // TryReadFieldHeader(num) keeps the loop going while the next header is field 5 again.
            num = reader.FieldNumber;
            do {
              DiedEidList.Add(reader.ReadInt64());
            }
            while (reader.TryReadFieldHeader(num));
            continue;
          }
        }
      }
      if ((obj == null)) { obj = new Acme.Protoes.Ana_Summoner(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Writes three int32 varints, CardId, CardLevel and Fee, each even when zero.
    /// </summary>
    private static void Write(Acme.Protoes.Ana_Summoner.AnaElem_UsedCard obj, ProtoBuf.ProtoWriter writer) {
      if (((object)obj.GetType() != (object)typeof(Acme.Protoes.Ana_Summoner.AnaElem_UsedCard))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.Ana_Summoner.AnaElem_UsedCard), obj.GetType());
      int CardId = obj.CardId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(CardId, writer);
      int CardLevel = obj.CardLevel;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(CardLevel, writer);
      int Fee = obj.Fee;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(Fee, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Each of the three cases overwrites its property; a repeated field keeps only its last value.
    /// </summary>
    private static Acme.Protoes.Ana_Summoner.AnaElem_UsedCard Read(Acme.Protoes.Ana_Summoner.AnaElem_UsedCard obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        int num;
        switch (field)
        {
        default:
          if ((obj == null)) { obj = new Acme.Protoes.Ana_Summoner.AnaElem_UsedCard(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          continue;
        case 1:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Ana_Summoner.AnaElem_UsedCard(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.CardId = num;
            continue;
          }
        case 2:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Ana_Summoner.AnaElem_UsedCard(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.CardLevel = num;
            continue;
          }
        case 3:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Ana_Summoner.AnaElem_UsedCard(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.Fee = num;
            continue;
          }
        }
      }
      if ((obj == null)) { obj = new Acme.Protoes.Ana_Summoner.AnaElem_UsedCard(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    private static void Write(Acme.Protoes.Reason_Awards obj, ProtoBuf.ProtoWriter writer) {
      if (((object)obj.GetType() != (object)typeof(Acme.Protoes.Reason_Awards))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.Reason_Awards), obj.GetType());
      string Reason = obj.Reason;
      // Reason is optional with default "", so the default is left off the wire.
      if (Reason != null && Reason != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(Reason, writer);
      }
      // Every TC in Awards is written as its own length-delimited field-2 record.
      List<Acme.Protoes.TC> Awards = obj.Awards;
      if (Awards != null) {
        foreach(Acme.Protoes.TC item in Awards) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          Write(item, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// An absent field 1 leaves Reason untouched. A Reason that was "" and so left off by Write
    /// reads back as whatever a new Reason_Awards holds.
    /// </summary>
    private static Acme.Protoes.Reason_Awards Read(Acme.Protoes.Reason_Awards obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        int num;
        switch (field)
        {
        default:
          if ((obj == null)) { obj = new Acme.Protoes.Reason_Awards(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          continue;
        case 1:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Reason_Awards(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            string Reason = reader.ReadString();
            if ((Reason != null)) obj.Reason = Reason;
            continue;
          }
        case 2:
          {
            if ((obj == null)) { obj = new Acme.Protoes.Reason_Awards(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            List<Acme.Protoes.TC> Awards = obj.Awards ?? new List<Acme.Protoes.TC>();
            // Consecutive field-2 records are read in one pass; a different field number ends the
            // run and returns to the outer switch.
            num = reader.FieldNumber;
            do {
              List<Acme.Protoes.TC> target = Awards;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // Each element starts from null, so two identical award records become two separate
              // TC instances.
              Acme.Protoes.TC item = Read(default(Acme.Protoes.TC), reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            }
            while (reader.TryReadFieldHeader(num));
            continue;
          }
        }
      }
      if ((obj == null)) { obj = new Acme.Protoes.Reason_Awards(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Tid and Cnt are always written as int32 varints, so a zero count still costs a header and
    /// one byte.
    /// </summary>
    private static void Write(Acme.Protoes.TC obj, ProtoBuf.ProtoWriter writer) {
      if (((object)obj.GetType() != (object)typeof(Acme.Protoes.TC))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.TC), obj.GetType());
      int Tid = obj.Tid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(Tid, writer);
      int Cnt = obj.Cnt;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(Cnt, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads Tid and Cnt as field 1 and field 2; any other field number is kept as extension data.
    /// </summary>
    private static Acme.Protoes.TC Read(Acme.Protoes.TC obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        int num;
        switch (field)
        {
        default:
          if ((obj == null)) { obj = new Acme.Protoes.TC(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          continue;
        case 1:
          {
            if ((obj == null)) { obj = new Acme.Protoes.TC(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.Tid = num;
            continue;
          }
        case 2:
          {
            if ((obj == null)) { obj = new Acme.Protoes.TC(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            num = reader.ReadInt32();
            obj.Cnt = num;
            continue;
          }
        }
      }
      // An empty TC sub-message still adds an instance with both ints at their default values to
      // the caller's list.
      if ((obj == null)) { obj = new Acme.Protoes.TC(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
  }
}
