/*
 * Encodes and decodes a set of Acme.Protoes message classes to and from the protobuf wire format,
 * using protobuf-net's ProtoWriter and ProtoReader. Each Write first rejects derived types, then
 * emits the known fields in ascending field-number order, and ends by replaying any unknown fields
 * kept from an earlier read. Each Read loops over field headers until the reader reports the end
 * of the message, dispatching on the field number. It creates the instance only when first needed,
 * registers it with NoteObject, and routes unrecognised field numbers into extension data. The
 * methods are static and share no state beyond the reader or writer passed in.
 */
namespace Acme.Client {
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System;
    using System.Collections.Generic;
    
    
    public sealed partial class PbSerializer : global::ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// Fills an existing CS_Box_OpenBox, or creates one, from the current message. Fields may
        /// arrive in any order. A repeated field number overwrites the earlier value, so two
        /// field-1 entries of 5 and then 9 leave Eid at 9.
        /// </summary>
        private static Acme.Protoes.CS_Box_OpenBox Read(Acme.Protoes.CS_Box_OpenBox instance, global::ProtoBuf.ProtoReader source) {
            int num;
            // ReadFieldHeader returns 0 at the end of the message (or the enclosing sub-message),
            // which ends the loop; positive values are field numbers.
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        // The instance is created only when a field is actually present. A
                        // caller-supplied instance is therefore merged into rather than replaced,
                        // and NoteObject records the new object with the reader for protobuf-net's
                        // object tracking.
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Box_OpenBox();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 1 is a varint read as a signed 64-bit value; for example the bytes
                        // 0xAC 0x02 decode to 300.
                        long x = source.ReadInt64();
                        instance.Eid = x;
                        break;
                    // Unknown field numbers are kept as extension data on the instance instead of
                    // being dropped, so a later Write can emit them again unchanged.
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Box_OpenBox();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // An empty message (no fields at all) still yields a new default instance rather than
            // null, unless the caller passed one in.
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_Box_OpenBox();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes MainCardEid as field 1, AttachCabaId as field 2 and each SubCardEidList element
        /// as field 3. The scalar fields are written even when zero, so a default instance still
        /// produces bytes for fields 1 and 2. The instance must not be null, because GetType is
        /// called on it immediately.
        /// </summary>
        private static void Write(Acme.Protoes.CS_Card_AttachCaba instance, global::ProtoBuf.ProtoWriter dest) {
            // Only the exact type is accepted; a subclass would carry members this method does not
            // know about, so protobuf-net's ThrowUnexpectedSubtype is raised instead of silently
            // writing a partial message.
            if ((instance.GetType() != typeof(Acme.Protoes.CS_Card_AttachCaba))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_Card_AttachCaba), instance.GetType());
            }
            long x = instance.MainCardEid;
            // The header packs the field number and wire type as (1 << 3) | 0, giving the single
            // byte 0x08 before the varint value.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(x, dest);
            int x0 = instance.AttachCabaId;
            // A negative Int32 is sign-extended when written as a varint, so -1 takes ten bytes on
            // the wire while small positive values such as 5 take one.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(x0, dest);
            List<long> list = instance.SubCardEidList;
            // A null list writes nothing for field 3, and so does an empty one. Otherwise each
            // element gets its own header (unpacked form): a list of 7 and 8 produces 0x18 0x07
            // 0x18 0x08.
            if ((list != null)) {
                for (int i = 0; (i < list.Count); i = (i + 1)) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt64(list[i], dest);
                }
            }
            // Extension data is appended after the known fields, so unknown fields captured during
            // Read are written back at the end of the message.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_Card_AttachCaba: fields 1 and 2 are scalars where the last occurrence wins, and
        /// field 3 accumulates 64-bit values. The field-3 branch accepts both the unpacked form
        /// that Write produces and the packed form.
        /// </summary>
        private static Acme.Protoes.CS_Card_AttachCaba Read(Acme.Protoes.CS_Card_AttachCaba instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_AttachCaba();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        long x = source.ReadInt64();
                        instance.MainCardEid = x;
                        break;
                    case 2:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_AttachCaba();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int x0 = source.ReadInt32();
                        instance.AttachCabaId = x0;
                        break;
                    case 3:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_AttachCaba();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Elements are appended to the list already on the instance, so values
                        // present before the read are kept and new ones follow them.
                        List<long> list = instance.SubCardEidList;
                        if ((list == null)) {
                            list = new List<long>();
                        }
                        // The wire type distinguishes the two encodings of a repeated varint
                        // field: String (length-delimited) means packed, and anything else is
                        // treated as one varint per header.
                        if ((source.WireType != global::ProtoBuf.WireType.String)) {
                            // The field number is captured so TryReadFieldHeader can consume
                            // following headers only while they repeat the same number. Three
                            // consecutive field-3 entries are therefore read in one pass, and a
                            // different header stops the loop and is left for the outer switch.
                            int num0 = source.FieldNumber;
                            do {
                                list.Add(source.ReadInt64());
                            }
                            while (source.TryReadFieldHeader(num0));
                        }
                        else {
                            // In the packed form, one length-prefixed block holds all the varints
                            // back to back. StartSubItem limits reading to that block, HasSubValue
                            // stays true until its end, and EndSubItem must be called with the
                            // same token to restore the outer message position.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                list.Add(source.ReadInt64());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_AttachCaba();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_Card_AttachCaba();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes CardEid as field 1 (64-bit varint) and CabaId as field 2 (32-bit varint), both
        /// unconditionally. Unknown fields kept from a read are appended last.
        /// </summary>
        private static void Write(Acme.Protoes.CS_Card_ClearCabaSlot instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_Card_ClearCabaSlot))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_Card_ClearCabaSlot), instance.GetType());
            }
            long x = instance.CardEid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(x, dest);
            int x0 = instance.CabaId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(x0, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_Card_ClearCabaSlot. Field 1 feeds CardEid and field 2 feeds CabaId, with the
        /// last occurrence of either winning, and any other field number is kept as extension data.
        /// </summary>
        private static Acme.Protoes.CS_Card_ClearCabaSlot Read(Acme.Protoes.CS_Card_ClearCabaSlot instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_ClearCabaSlot();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        long x = source.ReadInt64();
                        instance.CardEid = x;
                        break;
                    case 2:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_ClearCabaSlot();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int x0 = source.ReadInt32();
                        instance.CabaId = x0;
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_ClearCabaSlot();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_Card_ClearCabaSlot();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes the single field CardTid as field 1, always present even when zero (header 0x08
        /// followed by 0x00). Unknown fields kept from a read follow it.
        /// </summary>
        private static void Write(Acme.Protoes.CS_Card_CompCard instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_Card_CompCard))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_Card_CompCard), instance.GetType());
            }
            int x = instance.CardTid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(x, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_Card_CompCard. Field 1 is read as a 32-bit varint into CardTid, and an empty
        /// message gives a default instance.
        /// </summary>
        private static Acme.Protoes.CS_Card_CompCard Read(Acme.Protoes.CS_Card_CompCard instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_CompCard();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // A varint too large for Int32 is handled by protobuf-net's ReadInt32, so
                        // the value range here is that of int.
                        int x = source.ReadInt32();
                        instance.CardTid = x;
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_CompCard();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_Card_CompCard();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes CardEid as field 1 using a 64-bit varint, followed by any retained unknown
        /// fields. GetType must succeed, so a null instance is not accepted.
        /// </summary>
        private static void Write(Acme.Protoes.CS_Card_DecompCard instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_Card_DecompCard))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_Card_DecompCard), instance.GetType());
            }
            long x = instance.CardEid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(x, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_Card_DecompCard. Field 1 sets CardEid, and unrecognised numbers go to extension
        /// data so they survive a later Write.
        /// </summary>
        private static Acme.Protoes.CS_Card_DecompCard Read(Acme.Protoes.CS_Card_DecompCard instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_DecompCard();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        long x = source.ReadInt64();
                        instance.CardEid = x;
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_DecompCard();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_Card_DecompCard();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes CardEid (field 1, 64-bit) and SlotId (field 2, 32-bit), always in that order and
        /// always present. SlotId 0 still emits the two bytes 0x10 0x00.
        /// </summary>
        private static void Write(Acme.Protoes.CS_Card_UpgradeCabala instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_Card_UpgradeCabala))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_Card_UpgradeCabala), instance.GetType());
            }
            long x = instance.CardEid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(x, dest);
            int x0 = instance.SlotId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(x0, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_Card_UpgradeCabala. Fields 1 and 2 may arrive in either order, and a missing
        /// field leaves the instance's current value untouched rather than resetting it.
        /// </summary>
        private static Acme.Protoes.CS_Card_UpgradeCabala Read(Acme.Protoes.CS_Card_UpgradeCabala instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_UpgradeCabala();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        long x = source.ReadInt64();
                        instance.CardEid = x;
                        break;
                    case 2:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_UpgradeCabala();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int x0 = source.ReadInt32();
                        instance.SlotId = x0;
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_UpgradeCabala();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_Card_UpgradeCabala();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes CardEid as field 1 and then the retained extension data. The encoding is
        /// identical to CS_Card_DecompCard's, so only the target type tells the two apart.
        /// </summary>
        private static void Write(Acme.Protoes.CS_Card_UpgradeCard instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_Card_UpgradeCard))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_Card_UpgradeCard), instance.GetType());
            }
            long x = instance.CardEid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(x, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_Card_UpgradeCard. Field 1 is read into CardEid, and all other field numbers are
        /// kept as extension data.
        /// </summary>
        private static Acme.Protoes.CS_Card_UpgradeCard Read(Acme.Protoes.CS_Card_UpgradeCard instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_UpgradeCard();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        long x = source.ReadInt64();
                        instance.CardEid = x;
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_Card_UpgradeCard();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_Card_UpgradeCard();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes CaseName as a length-delimited field 1 (header 0x0A, then the byte length, then
        /// the UTF-8 bytes). A null name is omitted entirely, so the message can be empty apart
        /// from extension data.
        /// </summary>
        private static void Write(Acme.Protoes.CS_CardCase_ClearCase instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_CardCase_ClearCase))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_CardCase_ClearCase), instance.GetType());
            }
            string x = instance.CaseName;
            if ((x != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_CardCase_ClearCase. Field 1 is a length-delimited string for CaseName, and the
        /// remaining field numbers go to extension data.
        /// </summary>
        private static Acme.Protoes.CS_CardCase_ClearCase Read(Acme.Protoes.CS_CardCase_ClearCase instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_ClearCase();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string x = source.ReadString();
                        // The assignment is guarded so that a null result never overwrites a name
                        // already on the instance; an empty string on the wire still replaces it.
                        if ((x != null)) {
                            instance.CaseName = x;
                        }
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_ClearCase();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_CardCase_ClearCase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes TargetCaseName as field 1 and SourceCaseName as field 2, skipping either one when
        /// null. With only the source set, the message holds just field 2, and the reader then
        /// leaves TargetCaseName at its existing value.
        /// </summary>
        private static void Write(Acme.Protoes.CS_CardCase_CopyCase instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_CardCase_CopyCase))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_CardCase_CopyCase), instance.GetType());
            }
            string x = instance.TargetCaseName;
            if ((x != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x, dest);
            }
            string x0 = instance.SourceCaseName;
            if ((x0 != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x0, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_CardCase_CopyCase, mapping field 1 to TargetCaseName and field 2 to
        /// SourceCaseName. Mixing up the two numbers would swap the copy direction.
        /// </summary>
        private static Acme.Protoes.CS_CardCase_CopyCase Read(Acme.Protoes.CS_CardCase_CopyCase instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                // The string variable is declared outside the switch because both string cases
                // reuse it; case bodies share one scope, so a second declaration inside would not
                // compile.
                string x;
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_CopyCase();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        x = source.ReadString();
                        if ((x != null)) {
                            instance.TargetCaseName = x;
                        }
                        break;
                    case 2:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_CopyCase();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        x = source.ReadString();
                        if ((x != null)) {
                            instance.SourceCaseName = x;
                        }
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_CopyCase();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_CardCase_CopyCase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes CaseName as field 1 when non-null, then Pos as field 2 always. A null name with
        /// Pos 3 therefore encodes as just 0x10 0x03.
        /// </summary>
        private static void Write(Acme.Protoes.CS_CardCase_DnCase instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_CardCase_DnCase))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_CardCase_DnCase), instance.GetType());
            }
            string x = instance.CaseName;
            if ((x != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x, dest);
            }
            int x0 = instance.Pos;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(x0, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_CardCase_DnCase. Field 1 is the case name string and field 2 is the 32-bit Pos,
        /// with unknown fields kept as extension data.
        /// </summary>
        private static Acme.Protoes.CS_CardCase_DnCase Read(Acme.Protoes.CS_CardCase_DnCase instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_DnCase();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string x = source.ReadString();
                        if ((x != null)) {
                            instance.CaseName = x;
                        }
                        break;
                    case 2:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_DnCase();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Pos is taken as a signed 32-bit value, so a negative position written by
                        // Write, as a ten-byte varint, reads back unchanged.
                        int x0 = source.ReadInt32();
                        instance.Pos = x0;
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_DnCase();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_CardCase_DnCase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes CS_CardCase_DnRune with the same layout as CS_CardCase_DnCase: an optional string
        /// CaseName at field 1 and an always-written Pos at field 2. The bytes alone cannot tell
        /// the two message types apart.
        /// </summary>
        private static void Write(Acme.Protoes.CS_CardCase_DnRune instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_CardCase_DnRune))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_CardCase_DnRune), instance.GetType());
            }
            string x = instance.CaseName;
            if ((x != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x, dest);
            }
            int x0 = instance.Pos;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(x0, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_CardCase_DnRune. Field 1 sets CaseName only when the string read is non-null,
        /// field 2 sets Pos, and anything else is preserved as extension data.
        /// </summary>
        private static Acme.Protoes.CS_CardCase_DnRune Read(Acme.Protoes.CS_CardCase_DnRune instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_DnRune();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string x = source.ReadString();
                        if ((x != null)) {
                            instance.CaseName = x;
                        }
                        break;
                    case 2:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_DnRune();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int x0 = source.ReadInt32();
                        instance.Pos = x0;
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_DnRune();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_CardCase_DnRune();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes CaseName as field 1 when it is not null, followed by retained unknown fields. Its
        /// layout matches CS_CardCase_ClearCase's.
        /// </summary>
        private static void Write(Acme.Protoes.CS_CardCase_GetCase instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_CardCase_GetCase))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_CardCase_GetCase), instance.GetType());
            }
            string x = instance.CaseName;
            if ((x != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(x, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_CardCase_GetCase. Field 1 fills CaseName, and every other field number is
        /// stored as extension data.
        /// </summary>
        private static Acme.Protoes.CS_CardCase_GetCase Read(Acme.Protoes.CS_CardCase_GetCase instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_GetCase();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string x = source.ReadString();
                        if ((x != null)) {
                            instance.CaseName = x;
                        }
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_GetCase();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_CardCase_GetCase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// This message has no known fields, so the output consists only of extension data. With
        /// none kept from a read, the encoded message is zero bytes long.
        /// </summary>
        private static void Write(Acme.Protoes.CS_CardCase_GetCaseList instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_CardCase_GetCaseList))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_CardCase_GetCaseList), instance.GetType());
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// With no known fields there is no switch: every field header read, whatever its number,
        /// is passed to AppendExtensionData, so all content is preserved for a later Write.
        /// </summary>
        private static Acme.Protoes.CS_CardCase_GetCaseList Read(Acme.Protoes.CS_CardCase_GetCaseList instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                // Creation is still deferred to the first field so that a caller-supplied instance
                // is the one that receives the extension data.
                if ((instance == null)) {
                    instance = new Acme.Protoes.CS_CardCase_GetCaseList();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_CardCase_GetCaseList();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes RuneTid as field 1, a 32-bit varint that is always present even when zero,
        /// followed by any retained unknown fields.
        /// </summary>
        private static void Write(Acme.Protoes.CS_CardCase_UnlockRune instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(Acme.Protoes.CS_CardCase_UnlockRune))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Acme.Protoes.CS_CardCase_UnlockRune), instance.GetType());
            }
            int x = instance.RuneTid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(x, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads CS_CardCase_UnlockRune. Field 1 sets RuneTid, the last occurrence wins, unknown
        /// numbers are kept, and an empty message yields a default instance.
        /// </summary>
        private static Acme.Protoes.CS_CardCase_UnlockRune Read(Acme.Protoes.CS_CardCase_UnlockRune instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_UnlockRune();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int x = source.ReadInt32();
                        instance.RuneTid = x;
                        break;
                    default:
                        if ((instance == null)) {
                            instance = new Acme.Protoes.CS_CardCase_UnlockRune();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if ((instance == null)) {
                instance = new Acme.Protoes.CS_CardCase_UnlockRune();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
    }
}
