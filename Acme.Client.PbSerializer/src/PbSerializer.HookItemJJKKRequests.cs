#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Acme.Client
{

    public sealed partial class PbSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// The message declares no fields of its own, so its output is only the extension data it
        /// carries. An instance with no stored extension data therefore writes nothing. Every other
        /// field-less request below has the same shape.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Hook_Init obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The comparison is exact rather than an is-check. An instance of a class derived from
            // CS_Hook_Init fails it, and ThrowUnexpectedSubtype throws before any byte is written.
            // Nothing written here records the derived type, so reading the bytes back could only
            // produce the base class.
            if(((object)(global::Acme.Protoes.CS_Hook_Init)obj).GetType() != typeof(global::Acme.Protoes.CS_Hook_Init)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Hook_Init), ((object)(global::Acme.Protoes.CS_Hook_Init)obj).GetType()); }
            // Extension data holds the raw fields that an earlier Read of this type did not
            // recognise. Appending it last puts those fields after the known ones, so a message
            // that is received and sent again keeps them.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or of
        /// the current sub-item. Because the type declares no fields, every header goes to
        /// AppendExtensionData, and the fields end up stored on the object.
        /// </summary>
        private static global::Acme.Protoes.CS_Hook_Init Read(global::Acme.Protoes.CS_Hook_Init obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // A positive value is the number of the next field. Headers and payloads must
            // alternate strictly, so each pass has to consume the payload of the header it just
            // read. Otherwise the next ReadFieldHeader would parse payload bytes as a header.
            while((field = reader.ReadFieldHeader()) > 0)
            {
                // The object is created lazily on the first field, and only when the caller passed
                // null. A non-null obj is filled in place, which lets Read merge into an existing
                // instance. NoteObject registers the new instance with the reader before any data
                // is stored on it.
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_Hook_Init(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            // Handles a message with zero fields. The loop never ran, so without this line a null
            // argument would come back as null. With it, Read returns a new empty instance in that
            // case.
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_Hook_Init(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// Each Write overload here is picked by overload resolution on the static type of its
        /// argument. A call made with an expression typed as object or as a base class does not
        /// reach it.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Hook_PickupDropItems obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_Hook_PickupDropItems)obj).GetType() != typeof(global::Acme.Protoes.CS_Hook_PickupDropItems)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Hook_PickupDropItems), ((object)(global::Acme.Protoes.CS_Hook_PickupDropItems)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// An empty payload yields a new CS_Hook_PickupDropItems through the check after the loop.
        /// A non-empty payload is kept field by field as extension data, and the matching Write
        /// emits it again unchanged.
        /// </summary>
        private static global::Acme.Protoes.CS_Hook_PickupDropItems Read(global::Acme.Protoes.CS_Hook_PickupDropItems obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_Hook_PickupDropItems(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                // AppendExtensionData takes the value whose header was just returned and keeps it
                // on the object, which moves the reader past that field.
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_Hook_PickupDropItems(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        private static void Write(global::Acme.Protoes.CS_Hook_PickupProductItems obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_Hook_PickupProductItems)obj).GetType() != typeof(global::Acme.Protoes.CS_Hook_PickupProductItems)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Hook_PickupProductItems), ((object)(global::Acme.Protoes.CS_Hook_PickupProductItems)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// A caller that passes an existing instance gets the same reference back, with any fields
        /// it read added to that instance's extension data.
        /// </summary>
        private static global::Acme.Protoes.CS_Hook_PickupProductItems Read(global::Acme.Protoes.CS_Hook_PickupProductItems obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_Hook_PickupProductItems(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_Hook_PickupProductItems(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// This message is written, like the two pickup requests above, with no declared fields.
        /// All three therefore produce identical bytes for equal extension data, and nothing in
        /// those bytes tells them apart.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Hook_SettleDropItems obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_Hook_SettleDropItems)obj).GetType() != typeof(global::Acme.Protoes.CS_Hook_SettleDropItems)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Hook_SettleDropItems), ((object)(global::Acme.Protoes.CS_Hook_SettleDropItems)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_Hook_SettleDropItems Read(global::Acme.Protoes.CS_Hook_SettleDropItems obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_Hook_SettleDropItems(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_Hook_SettleDropItems(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// Another field-less request: only the type check and the extension data are involved.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Item_GetAllItems obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_Item_GetAllItems)obj).GetType() != typeof(global::Acme.Protoes.CS_Item_GetAllItems)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Item_GetAllItems), ((object)(global::Acme.Protoes.CS_Item_GetAllItems)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_Item_GetAllItems Read(global::Acme.Protoes.CS_Item_GetAllItems obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_GetAllItems(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_GetAllItems(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// Writes Eid as field 2 with the varint wire type, whatever its value. An Eid of 0 still
        /// costs two bytes: the header 0x10 (2 shifted left by 3, wire type 0) and the value 0x00.
        /// For Eid = 300 the output is 10 AC 02, because the value is split into 7-bit groups, low
        /// group first, with the continuation bit set on every group but the last.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Item_GetItem obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_Item_GetItem)obj).GetType() != typeof(global::Acme.Protoes.CS_Item_GetItem)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Item_GetItem), ((object)(global::Acme.Protoes.CS_Item_GetItem)obj).GetType()); }
            global::System.Int64 __typedValue2 = obj.Eid;
            // This field number must match case 2 in Read(CS_Item_GetItem), and only the literals
            // tie them together. CS_Item_ReadItem uses field 1 for its Eid, so the numbers cannot
            // be copied from one type to the other.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // A negative Eid is encoded as its 64-bit two's complement, which always takes ten
            // varint bytes.
            global::ProtoBuf.ProtoWriter.WriteInt64(__typedValue2, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Field 2 sets Eid, and every other number goes to extension data, field 1 included. Bytes
        /// written for CS_Item_ReadItem would therefore leave Eid unassigned here and keep the
        /// value as an unknown field, which Write then emits after field 2.
        /// </summary>
        private static global::Acme.Protoes.CS_Item_GetItem Read(global::Acme.Protoes.CS_Item_GetItem obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                // The switch tests only the field number. Decoding the value is left to the Read
                // call made against the header just read.
                switch (field)
                {
                    case 2:
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_GetItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        global::System.Int64 __typedValue2 = reader.ReadInt64();
                        // If field 2 appears more than once, each later value overwrites the
                        // earlier one, so the last occurrence wins.
                        obj.Eid = __typedValue2;
                        break;
                    default:
                        // An unknown number still forces the object to be created, because
                        // extension data needs an instance to live on.
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_GetItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_GetItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// Always writes ItemType as field 2 with the varint wire type. A value of 7 gives 10 07. A
        /// negative value such as -1 is sign-extended to 64 bits, as the protobuf int32 encoding
        /// requires, so it becomes 10 followed by nine 0xFF bytes and a final 0x01.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Item_GetItemsByType obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_Item_GetItemsByType)obj).GetType() != typeof(global::Acme.Protoes.CS_Item_GetItemsByType)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Item_GetItemsByType), ((object)(global::Acme.Protoes.CS_Item_GetItemsByType)obj).GetType()); }
            global::System.Int32 __typedValue2 = obj.ItemType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__typedValue2, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// ReadInt32 brings the varint back into 32 bits, so the ten-byte form of a negative
        /// ItemType returns to its original value. Unknown fields are kept as in the other readers.
        /// </summary>
        private static global::Acme.Protoes.CS_Item_GetItemsByType Read(global::Acme.Protoes.CS_Item_GetItemsByType obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 2:
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_GetItemsByType(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        global::System.Int32 __typedValue2 = reader.ReadInt32();
                        obj.ItemType = __typedValue2;
                        break;
                    default:
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_GetItemsByType(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_GetItemsByType(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// Same single-field layout as CS_Item_GetItem but under field number 1, so Eid = 5 is
        /// written as 08 05 instead of 10 05.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Item_ReadItem obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_Item_ReadItem)obj).GetType() != typeof(global::Acme.Protoes.CS_Item_ReadItem)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Item_ReadItem), ((object)(global::Acme.Protoes.CS_Item_ReadItem)obj).GetType()); }
            global::System.Int64 __typedValue2 = obj.Eid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(__typedValue2, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Field 1 sets Eid. Every other number, field 2 included, is kept as extension data and
        /// written back after Eid by the matching Write.
        /// </summary>
        private static global::Acme.Protoes.CS_Item_ReadItem Read(global::Acme.Protoes.CS_Item_ReadItem obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_ReadItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        global::System.Int64 __typedValue2 = reader.ReadInt64();
                        obj.Eid = __typedValue2;
                        break;
                    default:
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_ReadItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_ReadItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// Writes the nested EC as field 1 only when EidCnt is not null. A null EidCnt leaves the
        /// field out entirely, and reading those bytes back leaves the EidCnt of the returned
        /// object unassigned by Read.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Item_SellItem obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_Item_SellItem)obj).GetType() != typeof(global::Acme.Protoes.CS_Item_SellItem)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Item_SellItem), ((object)(global::Acme.Protoes.CS_Item_SellItem)obj).GetType()); }
            global::Acme.Protoes.EC __typedValue2 = obj.EidCnt;
            if (__typedValue2 != null)
            {
                // WireType.String is the protobuf length-delimited wire type (2), used here for an
                // embedded message rather than text. The header byte for field 1 is therefore
                // 0x0A.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed block. The returned token must be handed to
                // EndSubItem once the nested fields are written, which completes the prefix.
                // Skipping EndSubItem, or ending blocks in another order, breaks the framing of
                // the surrounding message.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(__typedValue2, writer);

                // Resolves to the Write(EC, ProtoWriter) overload at the end of this class. With
                // Eid = 5 and Cnt = 3 the body is 08 05 10 03, four bytes, so the whole field is
                // 0A 04 08 05 10 03.
                Write(__typedValue2, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);

            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_Item_SellItem Read(global::Acme.Protoes.CS_Item_SellItem obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_SellItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. The ReadFieldHeader loop inside Read(EC) therefore stops at the
                        // end of the nested message instead of running into the outer one, and
                        // EndSubItem restores the outer limit.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The current EidCnt is passed in so that a second field 1 in the same
                        // payload merges into the existing EC, following protobuf's rule for
                        // embedded messages. For 0A 02 08 05 followed by 0A 02 10 03, the result
                        // has Eid 5 and Cnt 3 rather than only Cnt 3.
                        global::Acme.Protoes.EC __typedValue3 = obj.EidCnt;
                        global::Acme.Protoes.EC __typedValue2 = Read(__typedValue3, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (__typedValue2 != null) { obj.EidCnt = __typedValue2; }
                        break;
                    default:
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_SellItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_Item_SellItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// The JJ requests, like the KK group further down, declare no fields and use the
        /// field-less Write and Read shape.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_JJ_GetJJData obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_JJ_GetJJData)obj).GetType() != typeof(global::Acme.Protoes.CS_JJ_GetJJData)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_JJ_GetJJData), ((object)(global::Acme.Protoes.CS_JJ_GetJJData)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_JJ_GetJJData Read(global::Acme.Protoes.CS_JJ_GetJJData obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_JJ_GetJJData(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_JJ_GetJJData(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        private static void Write(global::Acme.Protoes.CS_JJ_GetJJRoomData obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_JJ_GetJJRoomData)obj).GetType() != typeof(global::Acme.Protoes.CS_JJ_GetJJRoomData)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_JJ_GetJJRoomData), ((object)(global::Acme.Protoes.CS_JJ_GetJJRoomData)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_JJ_GetJJRoomData Read(global::Acme.Protoes.CS_JJ_GetJJRoomData obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_JJ_GetJJRoomData(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_JJ_GetJJRoomData(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// Field-less as well: the output is its extension data alone.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_JJ_GetJJRoomPlayerList obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_JJ_GetJJRoomPlayerList)obj).GetType() != typeof(global::Acme.Protoes.CS_JJ_GetJJRoomPlayerList)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_JJ_GetJJRoomPlayerList), ((object)(global::Acme.Protoes.CS_JJ_GetJJRoomPlayerList)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_JJ_GetJJRoomPlayerList Read(global::Acme.Protoes.CS_JJ_GetJJRoomPlayerList obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_JJ_GetJJRoomPlayerList(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_JJ_GetJJRoomPlayerList(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// Field-less, with the same type check and extension data handling.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_JJ_SignJJ obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_JJ_SignJJ)obj).GetType() != typeof(global::Acme.Protoes.CS_JJ_SignJJ)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_JJ_SignJJ), ((object)(global::Acme.Protoes.CS_JJ_SignJJ)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_JJ_SignJJ Read(global::Acme.Protoes.CS_JJ_SignJJ obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_JJ_SignJJ(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_JJ_SignJJ(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// Writes JSBattleLevel as field 1 even when it is 0, and a level of 12 gives 08 0C. The
        /// register request below uses the same field number and type, so both messages produce the
        /// same bytes for the same level.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_JSBattle_GetMyJSBattle obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_JSBattle_GetMyJSBattle)obj).GetType() != typeof(global::Acme.Protoes.CS_JSBattle_GetMyJSBattle)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_JSBattle_GetMyJSBattle), ((object)(global::Acme.Protoes.CS_JSBattle_GetMyJSBattle)obj).GetType()); }

            global::System.Int32 __typedValue2 = obj.JSBattleLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__typedValue2, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Field 1 fills JSBattleLevel, and anything else is kept as extension data. An empty
        /// payload returns an instance whose level was never assigned here.
        /// </summary>
        private static global::Acme.Protoes.CS_JSBattle_GetMyJSBattle Read(global::Acme.Protoes.CS_JSBattle_GetMyJSBattle obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_JSBattle_GetMyJSBattle(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        global::System.Int32 __typedValue2 = reader.ReadInt32();
                        obj.JSBattleLevel = __typedValue2;
                        break;
                    default:
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_JSBattle_GetMyJSBattle(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_JSBattle_GetMyJSBattle(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        private static void Write(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleBaseData obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleBaseData)obj).GetType() != typeof(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleBaseData)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleBaseData), ((object)(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleBaseData)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_JSBattle_GetMyJSBattleBaseData Read(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleBaseData obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_JSBattle_GetMyJSBattleBaseData(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_JSBattle_GetMyJSBattleBaseData(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        private static void Write(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleList obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleList)obj).GetType() != typeof(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleList)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleList), ((object)(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleList)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_JSBattle_GetMyJSBattleList Read(global::Acme.Protoes.CS_JSBattle_GetMyJSBattleList obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_JSBattle_GetMyJSBattleList(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_JSBattle_GetMyJSBattleList(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// Same layout as CS_JSBattle_GetMyJSBattle: JSBattleLevel is always written as varint
        /// field 1, followed by the extension data.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_JSBattle_JSBattleRegister obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_JSBattle_JSBattleRegister)obj).GetType() != typeof(global::Acme.Protoes.CS_JSBattle_JSBattleRegister)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_JSBattle_JSBattleRegister), ((object)(global::Acme.Protoes.CS_JSBattle_JSBattleRegister)obj).GetType()); }

            global::System.Int32 __typedValue2 = obj.JSBattleLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__typedValue2, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads JSBattleLevel from field 1. A repeated field 1 keeps the last value.
        /// </summary>
        private static global::Acme.Protoes.CS_JSBattle_JSBattleRegister Read(global::Acme.Protoes.CS_JSBattle_JSBattleRegister obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_JSBattle_JSBattleRegister(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        global::System.Int32 __typedValue2 = reader.ReadInt32();
                        obj.JSBattleLevel = __typedValue2;
                        break;
                    default:
                        if(obj == null) { var tmp = new global::Acme.Protoes.CS_JSBattle_JSBattleRegister(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_JSBattle_JSBattleRegister(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// The three KK requests declare no fields, so each is serialized from its extension data
        /// alone.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_KK_GetBaseData obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_KK_GetBaseData)obj).GetType() != typeof(global::Acme.Protoes.CS_KK_GetBaseData)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_KK_GetBaseData), ((object)(global::Acme.Protoes.CS_KK_GetBaseData)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_KK_GetBaseData Read(global::Acme.Protoes.CS_KK_GetBaseData obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_KK_GetBaseData(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_KK_GetBaseData(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        private static void Write(global::Acme.Protoes.CS_KK_GetMyKK obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_KK_GetMyKK)obj).GetType() != typeof(global::Acme.Protoes.CS_KK_GetMyKK)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_KK_GetMyKK), ((object)(global::Acme.Protoes.CS_KK_GetMyKK)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_KK_GetMyKK Read(global::Acme.Protoes.CS_KK_GetMyKK obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_KK_GetMyKK(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_KK_GetMyKK(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        private static void Write(global::Acme.Protoes.CS_KK_KKRegister obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)(global::Acme.Protoes.CS_KK_KKRegister)obj).GetType() != typeof(global::Acme.Protoes.CS_KK_KKRegister)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_KK_KKRegister), ((object)(global::Acme.Protoes.CS_KK_KKRegister)obj).GetType()); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        private static global::Acme.Protoes.CS_KK_KKRegister Read(global::Acme.Protoes.CS_KK_KKRegister obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                if(obj == null) { var tmp = new global::Acme.Protoes.CS_KK_KKRegister(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            if(obj == null) { var tmp = new global::Acme.Protoes.CS_KK_KKRegister(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
        /// <summary>
        /// Writes both scalar fields of EC in field-number order, Eid and then Cnt, and always
        /// writes both. Even with Eid = 0 and Cnt = 0 the body is 08 00 10 00.
        /// Write(CS_Item_SellItem) calls it between its StartSubItem and EndSubItem, so these
        /// fields land inside that length-delimited block rather than at the top level.
        /// </summary>
        private static void Write(global::Acme.Protoes.EC obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The exact-type check applies to the nested EC as well. A derived EC assigned to
            // EidCnt makes the whole sell request throw during serialization.
            if(((object)(global::Acme.Protoes.EC)obj).GetType() != typeof(global::Acme.Protoes.EC)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.EC), ((object)(global::Acme.Protoes.EC)obj).GetType()); }
            global::System.Int64 __typedValue2 = obj.Eid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(__typedValue2, writer);
            global::System.Int32 __typedValue3 = obj.Cnt;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__typedValue3, writer);
            // Unknown fields kept on the EC follow Cnt inside the same sub-item and count toward
            // its length prefix.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Read(CS_Item_SellItem) calls this with the reader already limited to the sub-item, so
        /// the loop ends at the nested message's end. Fields may arrive in any order, and each case
        /// sets only its own member. A missing field leaves that member as it was in the instance
        /// passed in, which makes merging work.
        /// </summary>
        private static global::Acme.Protoes.EC Read(global::Acme.Protoes.EC obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if(obj == null) { var tmp = new global::Acme.Protoes.EC(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        global::System.Int64 __typedValue2 = reader.ReadInt64();
                        obj.Eid = __typedValue2;
                        break;
                    // Cnt is field 2 and is read as a 32-bit value, matching the WriteInt32 call
                    // in Write(EC).
                    case 2:
                        if(obj == null) { var tmp = new global::Acme.Protoes.EC(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        global::System.Int32 __typedValue3 = reader.ReadInt32();
                        obj.Cnt = __typedValue3;
                        break;
                    default:
                        if(obj == null) { var tmp = new global::Acme.Protoes.EC(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            // An EC sub-item of length zero, 0A 00 inside the sell request, skips the loop
            // entirely. When no EidCnt existed, this line supplies a new EC, and the caller
            // assigns it to EidCnt.
            if(obj == null) { var tmp = new global::Acme.Protoes.EC(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
            return obj;
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
