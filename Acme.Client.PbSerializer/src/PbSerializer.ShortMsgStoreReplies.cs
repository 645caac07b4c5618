/*
 * Serializes and deserializes eight short-message and store reply messages with protobuf-net, as
 * one static Write and Read pair per message type inside a TypeModel subclass. Each Write emits
 * the message's fields in field-number order. It recurses into the Write overload of a nested type
 * inside a length-delimited sub-item, then re-emits any unknown fields kept from an earlier read.
 * Each Read loops over field headers, creates its target object when the first field arrives,
 * dispatches by field number, and passes unrecognised fields to the object's extension data.
 * Nested messages are read through the matching Read overload between StartSubItem and EndSubItem,
 * so the reader stops at the sub-message's length boundary.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Acme.Client
{
    public sealed partial class PbSerializer : TypeModel {
        /// <summary>
        /// Fields 1 and 2 are written even when zero, so each costs at least two bytes; with CurSeg
        /// = 3 the output starts 0x08 0x03, the header (1 &lt;&lt; 3) | 0 followed by the varint 3.
        /// </summary>
        static void Write(global::Acme.Protoes.SC_ShortMsg_GetPersonalShortMsgList obj, ProtoWriter writer)
        {
            // Only the exact type is accepted here, so an instance of a derived type throws
            // instead of being written as this base type.
            if (obj.GetType() != typeof(global::Acme.Protoes.SC_ShortMsg_GetPersonalShortMsgList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.SC_ShortMsg_GetPersonalShortMsgList), obj.GetType());
            {
                int val = (int)obj.CurSeg;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // WriteInt32 uses protobuf's int32 varint encoding, so a negative value is
                // sign-extended and takes ten bytes on the wire.
                ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = (int)obj.MaxSeg;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            // A null list writes nothing, and an empty list also writes nothing because the loop
            // body never runs, so a reader cannot tell the two apart.
            if (obj.ShortMsgDataList != null)
            {
                List<global::Acme.Protoes.ShortMsg_ShortMsgData> lst = obj.ShortMsgDataList;
                {
                    foreach (global::Acme.Protoes.ShortMsg_ShortMsgData LstElement in lst)
                    {
                        // Each element gets its own header, (3 << 3) | 2 = 0x1A, which makes this
                        // a repeated, unpacked field: a list of two elements produces two separate
                        // 0x1A-prefixed records.
                        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                        // StartSubItem and EndSubItem must be paired around the nested Write; the
                        // token lets the writer fill in the element's length prefix once the
                        // element's bytes are known.
                        SubItemToken token = ProtoWriter.StartSubItem(LstElement, writer);
                        Write(LstElement, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Writes back the unknown fields that Read stored through AppendExtensionData, so
            // fields this code does not know survive a read-then-write round trip.
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// obj may be null or an existing instance, and the fields found in the stream are set onto
        /// it, so passing an existing instance merges into it rather than replacing it.
        /// </summary>
        static global::Acme.Protoes.SC_ShortMsg_GetPersonalShortMsgList Read(global::Acme.Protoes.SC_ShortMsg_GetPersonalShortMsgList obj, ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
            // which ends the loop; fields may arrive in any order, and a scalar field that repeats
            // keeps its last value.
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    // The instance is created and noted with the reader only when the first field
                    // arrives, before any member is set on it.
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_GetPersonalShortMsgList(), reader);
                    obj.CurSeg = (int)reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_GetPersonalShortMsgList(), reader);
                    obj.MaxSeg = (int)reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_GetPersonalShortMsgList(), reader);
                    List<global::Acme.Protoes.ShortMsg_ShortMsgData> lst = obj.ShortMsgDataList;
                    if (lst == null) lst = new List<global::Acme.Protoes.ShortMsg_ShortMsgData>();
                    // The current field number is kept so that the do/while can go on consuming
                    // back-to-back elements of the same field without returning to the outer
                    // switch.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each element is read from default, so every record yields a new element
                        // instead of merging into an earlier one.
                        global::Acme.Protoes.ShortMsg_ShortMsgData element = Read(default(global::Acme.Protoes.ShortMsg_ShortMsgData), reader);
                        ProtoReader.EndSubItem(token, reader);
                        // The element is appended to lst even if the sub-message was empty, since
                        // Read still returns a fresh instance in that case.
                        lst.Add(element);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }

                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_GetPersonalShortMsgList(), reader);
                    // Any field number without a case is stored in the object's extension data,
                    // which the matching Write emits again.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            // This branch runs when the input held no fields at all, so an empty message still
            // returns a new instance and never null.
            if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_GetPersonalShortMsgList(), reader);
            return obj;
        }

        /// <summary>
        /// The message has only the list field, so a null or empty ShortMsgDataList writes nothing
        /// but the retained extension data.
        /// </summary>
        static void Write(global::Acme.Protoes.SC_ShortMsg_RcvNewShortMsgs obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Acme.Protoes.SC_ShortMsg_RcvNewShortMsgs)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.SC_ShortMsg_RcvNewShortMsgs), obj.GetType());
            if (obj.ShortMsgDataList != null)
            {
                List<global::Acme.Protoes.ShortMsg_ShortMsgData> lst = obj.ShortMsgDataList;
                {
                    foreach (global::Acme.Protoes.ShortMsg_ShortMsgData LstElement in lst)
                    {
                        // Same element type and encoding as field 3 of the personal-list reply,
                        // but under field 1, whose header is (1 << 3) | 2 = 0x0A.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(LstElement, writer);
                        Write(LstElement, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Same read pattern as the personal-list reply: repeated ShortMsg_ShortMsgData elements
        /// come under field 1, and every other field goes to extension data.
        /// </summary>
        static global::Acme.Protoes.SC_ShortMsg_RcvNewShortMsgs Read(global::Acme.Protoes.SC_ShortMsg_RcvNewShortMsgs obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_RcvNewShortMsgs(), reader);
                    List<global::Acme.Protoes.ShortMsg_ShortMsgData> lst = obj.ShortMsgDataList;
                    if (lst == null) lst = new List<global::Acme.Protoes.ShortMsg_ShortMsgData>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        global::Acme.Protoes.ShortMsg_ShortMsgData element = Read(default(global::Acme.Protoes.ShortMsg_ShortMsgData), reader);
                        ProtoReader.EndSubItem(token, reader);
                        lst.Add(element);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }

                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_RcvNewShortMsgs(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_RcvNewShortMsgs(), reader);
            return obj;
        }

        /// <summary>
        /// ErrCode and State are written even when zero, while ShortMsgId is skipped only when
        /// null; an empty string is still written, as header 0x12 followed by length 0.
        /// </summary>
        static void Write(global::Acme.Protoes.SC_ShortMsg_SendShortMsg obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Acme.Protoes.SC_ShortMsg_SendShortMsg)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.SC_ShortMsg_SendShortMsg), obj.GetType());
            {
                int val = (int)obj.ErrCode;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            if (obj.ShortMsgId != null)
            {
                string val = obj.ShortMsgId;
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
            {
                // State goes under field 3 after the optional field 2, keeping the output in
                // field-number order.
                int val = (int)obj.State;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Fields 1 to 3 map to ErrCode, ShortMsgId and State; any other field number goes to
        /// extension data.
        /// </summary>
        static global::Acme.Protoes.SC_ShortMsg_SendShortMsg Read(global::Acme.Protoes.SC_ShortMsg_SendShortMsg obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_SendShortMsg(), reader);
                    obj.ErrCode = (int)reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_SendShortMsg(), reader);
                    string shortMsgId = reader.ReadString();
                    // A null result leaves any existing ShortMsgId in place instead of clearing
                    // it.
                    if (shortMsgId != null) obj.ShortMsgId = shortMsgId;
                    break;
                }
                case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_SendShortMsg(), reader);
                    obj.State = (int)reader.ReadInt32();
                    break;
                }

                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_SendShortMsg(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_ShortMsg_SendShortMsg(), reader);
            return obj;
        }

        /// <summary>
        /// All six fields are ints, written as varints in field order 1 to 6 and always present;
        /// for example, Cnt = 2 encodes as 0x18 0x02, and a Price of 300 encodes as 0x28 0xAC 0x02.
        /// </summary>
        static void Write(global::Acme.Protoes.SC_Store_Buy obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Acme.Protoes.SC_Store_Buy)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.SC_Store_Buy), obj.GetType());
            {
                int val = (int)obj.ErrCode;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = (int)obj.GoodsId;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = (int)obj.Cnt;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = (int)obj.StoreType;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = (int)obj.Price;
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            {
                int val = (int)obj.CurrencyType;
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Each of fields 1 to 6 sets one int member; the (int) casts on ReadInt32 leave the value
        /// unchanged.
        /// </summary>
        static global::Acme.Protoes.SC_Store_Buy Read(global::Acme.Protoes.SC_Store_Buy obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_Buy(), reader);
                    obj.ErrCode = (int)reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_Buy(), reader);
                    obj.GoodsId = (int)reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_Buy(), reader);
                    obj.Cnt = (int)reader.ReadInt32();
                    break;
                }
                case 4:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_Buy(), reader);
                    obj.StoreType = (int)reader.ReadInt32();
                    break;
                }
                case 5:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_Buy(), reader);
                    obj.Price = (int)reader.ReadInt32();
                    break;
                }
                case 6:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_Buy(), reader);
                    obj.CurrencyType = (int)reader.ReadInt32();
                    break;
                }

                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_Buy(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_Buy(), reader);
            return obj;
        }

        /// <summary>
        /// ErrCode goes under field 1, then each Store_GoodsData in GoodsList becomes its own
        /// length-delimited record under field 2, with header 0x12.
        /// </summary>
        static void Write(global::Acme.Protoes.SC_Store_GetCommonGoodsList obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Acme.Protoes.SC_Store_GetCommonGoodsList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.SC_Store_GetCommonGoodsList), obj.GetType());
            {
                int val = (int)obj.ErrCode;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            if (obj.GoodsList != null)
            {
                List<global::Acme.Protoes.Store_GoodsData> lst = obj.GoodsList;
                {
                    foreach (global::Acme.Protoes.Store_GoodsData LstElement in lst)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(LstElement, writer);
                        Write(LstElement, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Field 2 records are collected into lst by the same do/while pattern as the short-message
        /// lists; all other unknown fields go to extension data.
        /// </summary>
        static global::Acme.Protoes.SC_Store_GetCommonGoodsList Read(global::Acme.Protoes.SC_Store_GetCommonGoodsList obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetCommonGoodsList(), reader);
                    obj.ErrCode = (int)reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetCommonGoodsList(), reader);
                    List<global::Acme.Protoes.Store_GoodsData> lst = obj.GoodsList;
                    if (lst == null) lst = new List<global::Acme.Protoes.Store_GoodsData>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Elements are read through the Store_GoodsData overload of Read, the same
                        // overload the order-id and update replies use for their single nested
                        // goods item.
                        global::Acme.Protoes.Store_GoodsData element = Read(default(global::Acme.Protoes.Store_GoodsData), reader);
                        ProtoReader.EndSubItem(token, reader);
                        lst.Add(element);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }

                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetCommonGoodsList(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetCommonGoodsList(), reader);
            return obj;
        }

        /// <summary>
        /// NextRefreshTime is a long written with WriteInt64 under field 2, so values outside the
        /// int range are written without truncation; a value of 1 is just 0x10 0x01.
        /// </summary>
        static void Write(global::Acme.Protoes.SC_Store_GetKKGoodsList obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Acme.Protoes.SC_Store_GetKKGoodsList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.SC_Store_GetKKGoodsList), obj.GetType());
            {
                int val = (int)obj.ErrCode;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            {
                long val = (long)obj.NextRefreshTime;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt64(val, writer);
            }
            if (obj.GoodsList != null)
            {
                List<global::Acme.Protoes.Store_RdGoodsData> lst = obj.GoodsList;
                {
                    foreach (global::Acme.Protoes.Store_RdGoodsData LstElement in lst)
                    {
                        // The list elements here are Store_RdGoodsData rather than
                        // Store_GoodsData, so they go through that type's own Write overload.
                        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(LstElement, writer);
                        Write(LstElement, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        static global::Acme.Protoes.SC_Store_GetKKGoodsList Read(global::Acme.Protoes.SC_Store_GetKKGoodsList obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetKKGoodsList(), reader);
                    obj.ErrCode = (int)reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetKKGoodsList(), reader);
                    // Read back with ReadInt64 to match the 64-bit write, so a large value keeps
                    // all its bits.
                    obj.NextRefreshTime = (long)reader.ReadInt64();
                    break;
                }
                case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetKKGoodsList(), reader);
                    List<global::Acme.Protoes.Store_RdGoodsData> lst = obj.GoodsList;
                    if (lst == null) lst = new List<global::Acme.Protoes.Store_RdGoodsData>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each record becomes a new Store_RdGoodsData read from default, as with
                        // the other lists in this class.
                        global::Acme.Protoes.Store_RdGoodsData element = Read(default(global::Acme.Protoes.Store_RdGoodsData), reader);
                        ProtoReader.EndSubItem(token, reader);
                        lst.Add(element);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }

                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetKKGoodsList(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetKKGoodsList(), reader);
            return obj;
        }

        /// <summary>
        /// The field numbers jump from 1 to 3: nothing is written under field 2, and the matching
        /// Read has no case for 2, so a field 2 arriving on the wire ends up in extension data.
        /// </summary>
        static void Write(global::Acme.Protoes.SC_Store_GetOrderId obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Acme.Protoes.SC_Store_GetOrderId)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.SC_Store_GetOrderId), obj.GetType());
            {
                int val = (int)obj.ErrCode;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            {
                long val = (long)obj.OrderId;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt64(val, writer);
            }
            // Extension is a string member of the reply written under field 4, separate from the
            // protobuf extension data appended at the end.
            if (obj.Extension != null)
            {
                string val = obj.Extension;
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
            // A null GoodsData leaves out field 5 entirely; otherwise it is nested as one
            // length-delimited record with header (5 << 3) | 2 = 0x2A.
            if (obj.GoodsData != null)
            {
                global::Acme.Protoes.Store_GoodsData val = obj.GoodsData;
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Fields 1, 3, 4 and 5 each have a case; field 5 is a single nested message, not a list.
        /// </summary>
        static global::Acme.Protoes.SC_Store_GetOrderId Read(global::Acme.Protoes.SC_Store_GetOrderId obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetOrderId(), reader);
                    obj.ErrCode = (int)reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetOrderId(), reader);
                    obj.OrderId = (long)reader.ReadInt64();
                    break;
                }
                case 4:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetOrderId(), reader);
                    string extension = reader.ReadString();
                    // As with ShortMsgId, a null string leaves the current Extension value
                    // unchanged.
                    if (extension != null) obj.Extension = extension;
                    break;
                }
                case 5:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetOrderId(), reader);
                    global::Acme.Protoes.Store_GoodsData v;
                    {
                        // The current GoodsData is passed to Read as its starting object, so a
                        // second field 5 in the same input is read onto the first instead of
                        // starting from default, unlike list elements.
                        global::Acme.Protoes.Store_GoodsData _existing = (obj.GoodsData);
                        SubItemToken _token = ProtoReader.StartSubItem(reader);
                        global::Acme.Protoes.Store_GoodsData _res = Read(_existing, reader);
                        ProtoReader.EndSubItem(_token, reader);
                        v = _res;
                    }
                    // Only a non-null result replaces GoodsData.
                    if (v != null) obj.GoodsData = v;
                    break;
                }

                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetOrderId(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            // An input with no fields still yields a new, empty reply object.
            if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_GetOrderId(), reader);
            return obj;
        }

        /// <summary>
        /// Only field 2 is used; field 1 is neither written here nor read below, so a field 1
        /// arriving on the wire would go to extension data.
        /// </summary>
        static void Write(global::Acme.Protoes.SC_Store_UpdCommonGoodsElem obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Acme.Protoes.SC_Store_UpdCommonGoodsElem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.SC_Store_UpdCommonGoodsElem), obj.GetType());
            if (obj.GoodsElem != null)
            {
                global::Acme.Protoes.Store_GoodsData val = obj.GoodsElem;
                // The single goods element is nested under header (2 << 3) | 2 = 0x12, with its
                // length filled in through the sub-item token.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        static global::Acme.Protoes.SC_Store_UpdCommonGoodsElem Read(global::Acme.Protoes.SC_Store_UpdCommonGoodsElem obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_UpdCommonGoodsElem(), reader);
                    global::Acme.Protoes.Store_GoodsData v;
                    {
                        // As with GoodsData in the order-id reply, the existing GoodsElem is
                        // passed in, so repeated field 2 records merge into one instance.
                        global::Acme.Protoes.Store_GoodsData _existing = (obj.GoodsElem);
                        SubItemToken _token = ProtoReader.StartSubItem(reader);
                        global::Acme.Protoes.Store_GoodsData _res = Read(_existing, reader);
                        ProtoReader.EndSubItem(_token, reader);
                        v = _res;
                    }
                    // A null result from Read keeps the previous GoodsElem.
                    if (v != null) obj.GoodsElem = v;
                    break;
                }

                default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_UpdCommonGoodsElem(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
            // The same rule as the other Read overloads applies: an empty input returns a new
            // instance, never null.
            if (obj == null) ProtoReader.NoteObject(obj = new global::Acme.Protoes.SC_Store_UpdCommonGoodsElem(), reader);
            return obj;
        }
    }
}
