/*
 * Encodes and decodes a set of small request messages in the protobuf wire format, as static Write
 * and Read pairs on the PbSerializer type model. Every Write rejects instances whose runtime type
 * is not exactly the declared message type, emits field 1 when the message has one (strings only
 * when non-null), and then appends any extension data the instance carries. Every Read pulls field
 * headers until the reader reports none left, creates the target object on the first field or
 * after the loop, routes field 1 into its property and stores any other field as extension data.
 * The methods share no state; the only order that matters is that of the calls made on the writer
 * or reader passed in.
 */
#pragma warning disable 1591, 0612, 3021
using Acme.Protoes;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
namespace Acme.Client
{
    /// <summary>Represents the ProtoBuf serializer</summary>
    public sealed partial class PbSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Builds a CS_FRec_SaveToMyFavRec from the reader's current message, filling FRecId from
        /// field 1. When instance is non-null, fields are merged into that existing object instead
        /// of a new one. Every Read below follows this same loop, lazy creation and fallback shape.
        /// </summary>
        private static global::Acme.Protoes.CS_FRec_SaveToMyFavRec Read(global::Acme.Protoes.CS_FRec_SaveToMyFavRec instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader yields the next field number, or 0 once the current message has no
            // more fields, which ends the loop. Fields are handled in whatever order they arrive.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                // The switch dispatches on the field number alone, and 1 is the only number mapped
                // to a property for this type.
                switch(fieldNumber)
                {
                    case 1:
                        {
                            // The object is created only when the first field arrives, so a
                            // caller-supplied instance is reused as is. This check must come
                            // before the property assignment below, or a null instance would
                            // throw.
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_FRec_SaveToMyFavRec();
                                // NoteObject registers the new object with the reader right after
                                // construction and before any of its fields are read. The reader's
                                // object tracking therefore refers to the same instance that is
                                // later returned.
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string newRet = source.ReadString();
                            // Only a non-null result replaces FRecId, so a null read leaves the
                            // earlier value in place.
                            if (newRet != null)
                            {
                                instance.FRecId = newRet;
                            }
                            break;
                        }
                    default:
                        {
                            // Any field number other than 1 lands here. The same lazy creation is
                            // needed because an unknown field may be the first thing in the
                            // message.
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_FRec_SaveToMyFavRec();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // AppendExtensionData copies the unknown field into the instance's
                            // extension storage instead of discarding it. The matching Write emits
                            // it again, so fields this model does not know survive a
                            // read-then-write round trip.
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            // Reached when the message had no fields at all and no instance was passed in. A
            // zero-length message therefore still yields a fresh, registered object, never null.
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_FRec_SaveToMyFavRec();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_AddFriendByOneSide as FriendId in field 1, followed by extension
        /// data. instance must be non-null, since GetType is called on it first.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_AddFriendByOneSide instance, ProtoBuf.ProtoWriter dest)
        {
            // The exact-type comparison rejects subclasses. A derived object could hold members
            // this method knows nothing about, and writing only the base field would lose them
            // without notice, so ThrowUnexpectedSubtype raises an error instead.
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_AddFriendByOneSide)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_AddFriendByOneSide), instance.GetType());
            }
            {
                string value = instance.FriendId;
                // A null FriendId writes nothing for field 1, so the reader leaves the property at
                // whatever the constructor set. An empty string is not null and is still written.
                if(value != null)
                {
                    // Field 1 with wire type String gives the tag byte (1 << 3) | 2 = 0x0A,
                    // followed by a length prefix and the UTF-8 bytes. For example, FriendId "ab"
                    // becomes 0x0A 0x02 0x61 0x62.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            // Extension data is written after the known field, so unknown fields collected by Read
            // are re-emitted. The Read methods here accept fields in any order, so this placement
            // does not affect decoding.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads CS_Friend_AddFriendByOneSide, whose only mapped field is FriendId at number 1.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_AddFriendByOneSide Read(global::Acme.Protoes.CS_Friend_AddFriendByOneSide instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_AddFriendByOneSide();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string newRet = source.ReadString();
                            if (newRet != null)
                            {
                                // Each occurrence of field 1 overwrites FriendId. A stream
                                // carrying field 1 twice, "x" then "y", leaves FriendId as "y".
                                instance.FriendId = newRet;
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_AddFriendByOneSide();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_AddFriendByOneSide();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_ApplyFriend with the same single-string layout as the previous
        /// type. Both produce identical bytes for the same FriendId and differ only in which Read
        /// decodes them.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_ApplyFriend instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_ApplyFriend)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_ApplyFriend), instance.GetType());
            }
            {
                string value = instance.FriendId;
                // An empty FriendId still passes this check and is encoded as just 0x0A 0x00, a
                // present field of length zero. Read turns it back into an empty string rather
                // than leaving the constructor's value.
                if(value != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_ApplyFriend. A message with no fields returns a new object whose
        /// FriendId is whatever the constructor sets, because nothing assigns it.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_ApplyFriend Read(global::Acme.Protoes.CS_Friend_ApplyFriend instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_ApplyFriend();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string newRet = source.ReadString();
                            if (newRet != null)
                            {
                                instance.FriendId = newRet;
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_ApplyFriend();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Each unknown field is appended to the extension storage in turn. A
                            // message carrying fields 2 and 3 leaves both stored, in arrival
                            // order.
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_ApplyFriend();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_ApproveApply. FriendId goes to field 1 with the String wire type,
        /// and nothing else is written apart from extension data.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_ApproveApply instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_ApproveApply)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_ApproveApply), instance.GetType());
            }
            {
                string value = instance.FriendId;
                if(value != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_ApproveApply. An existing instance passed in keeps its FriendId when
        /// the message lacks field 1, because only a field-1 header leads to the assignment.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_ApproveApply Read(global::Acme.Protoes.CS_Friend_ApproveApply instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_ApproveApply();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string newRet = source.ReadString();
                            if (newRet != null)
                            {
                                instance.FriendId = newRet;
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_ApproveApply();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_ApproveApply();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_ApproveInvition, whose field 1 is taken from FromFriendId rather
        /// than FriendId. Changing that field number requires the same change in the Read below to
        /// keep the round trip intact.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_ApproveInvition instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_ApproveInvition)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_ApproveInvition), instance.GetType());
            }
            {
                string value = instance.FromFriendId;
                if(value != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_ApproveInvition, assigning field 1 to FromFriendId. The field number,
        /// not the property name, is what ties this method to the Write above.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_ApproveInvition Read(global::Acme.Protoes.CS_Friend_ApproveInvition instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_ApproveInvition();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string newRet = source.ReadString();
                            if (newRet != null)
                            {
                                instance.FromFriendId = newRet;
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_ApproveInvition();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_ApproveInvition();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_CancleInvite, which has no mapped fields. An instance without
        /// extension data therefore writes zero bytes, leaving the message body empty.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_CancleInvite instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_CancleInvite)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_CancleInvite), instance.GetType());
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_CancleInvite. A zero-length body returns a new object from the block
        /// after the loop.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_CancleInvite Read(global::Acme.Protoes.CS_Friend_CancleInvite instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_CancleInvite();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Because the switch has no other branch, every field read here, field
                            // 1 included, becomes extension data.
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_CancleInvite();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_GetFriend: FriendId as field 1 when non-null, then extension data.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_GetFriend instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_GetFriend)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_GetFriend), instance.GetType());
            }
            {
                string value = instance.FriendId;
                if(value != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_GetFriend. A field-1 value read as null is skipped, so FriendId is
        /// only ever set from a non-null string.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_GetFriend Read(global::Acme.Protoes.CS_Friend_GetFriend instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_GetFriend();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string newRet = source.ReadString();
                            if (newRet != null)
                            {
                                instance.FriendId = newRet;
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_GetFriend();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_GetFriend();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_GetFriendList, which carries no mapped fields. Its encoded form is
        /// only whatever extension data the instance holds.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_GetFriendList instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_GetFriendList)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_GetFriendList), instance.GetType());
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_GetFriendList. No field number is recognised, so even a field 1 sent
        /// by a peer is kept as extension data rather than mapped to a property.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_GetFriendList Read(global::Acme.Protoes.CS_Friend_GetFriendList instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_GetFriendList();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_GetFriendList();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_GetFriendsStatus, another message with no mapped fields, so only
        /// extension data reaches dest.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_GetFriendsStatus instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_GetFriendsStatus)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_GetFriendsStatus), instance.GetType());
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_GetFriendsStatus with a default-only switch. Writing the result again
        /// reproduces any unknown fields it read.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_GetFriendsStatus Read(global::Acme.Protoes.CS_Friend_GetFriendsStatus instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_GetFriendsStatus();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_GetFriendsStatus();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_InviteFriendPK. Field 1 holds ToFriendId and is skipped when that
        /// value is null.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_InviteFriendPK instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_InviteFriendPK)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_InviteFriendPK), instance.GetType());
            }
            {
                string value = instance.ToFriendId;
                if(value != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_InviteFriendPK, mapping field 1 to ToFriendId. If this number differed
        /// from the one Write uses, ToFriendId would stay unset and the value would land in
        /// extension data.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_InviteFriendPK Read(global::Acme.Protoes.CS_Friend_InviteFriendPK instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_InviteFriendPK();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string newRet = source.ReadString();
                            if (newRet != null)
                            {
                                instance.ToFriendId = newRet;
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_InviteFriendPK();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_InviteFriendPK();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_RefuseApply with FriendId at field 1. A null FriendId yields a body
        /// holding only extension data.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_RefuseApply instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_RefuseApply)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_RefuseApply), instance.GetType());
            }
            {
                string value = instance.FriendId;
                if(value != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_RefuseApply. When instance is null on entry, the object is created by
        /// whichever branch sees the first field, or after the loop if there is none, and that
        /// single object is returned.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_RefuseApply Read(global::Acme.Protoes.CS_Friend_RefuseApply instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_RefuseApply();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string newRet = source.ReadString();
                            if (newRet != null)
                            {
                                instance.FriendId = newRet;
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_RefuseApply();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_RefuseApply();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_RefuseInvition from FromFriendId, with the same layout as
        /// CS_Friend_ApproveInvition, so the two types give identical bytes for the same value.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_RefuseInvition instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_RefuseInvition)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_RefuseInvition), instance.GetType());
            }
            {
                string value = instance.FromFriendId;
                if(value != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_RefuseInvition into FromFriendId. The bytes alone do not tell this
        /// type apart from CS_Friend_ApproveInvition; the type is fixed by which Read is called.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_RefuseInvition Read(global::Acme.Protoes.CS_Friend_RefuseInvition instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_RefuseInvition();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string newRet = source.ReadString();
                            if (newRet != null)
                            {
                                instance.FromFriendId = newRet;
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_RefuseInvition();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_RefuseInvition();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_RemoveFriendByDoubleSide: FriendId as field 1 when non-null, then
        /// extension data.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_RemoveFriendByDoubleSide instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_RemoveFriendByDoubleSide)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_RemoveFriendByDoubleSide), instance.GetType());
            }
            {
                string value = instance.FriendId;
                if(value != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_RemoveFriendByDoubleSide. When an instance is passed in, the returned
        /// reference is that same object; otherwise it is a new one.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_RemoveFriendByDoubleSide Read(global::Acme.Protoes.CS_Friend_RemoveFriendByDoubleSide instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_RemoveFriendByDoubleSide();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string newRet = source.ReadString();
                            if (newRet != null)
                            {
                                instance.FriendId = newRet;
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_RemoveFriendByDoubleSide();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_RemoveFriendByDoubleSide();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Friend_RemoveFriendByOneSide with the same single-string layout as the
        /// two-sided type above.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Friend_RemoveFriendByOneSide instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Friend_RemoveFriendByOneSide)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Friend_RemoveFriendByOneSide), instance.GetType());
            }
            {
                string value = instance.FriendId;
                if(value != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Friend_RemoveFriendByOneSide. A field 1 holding "z" leaves FriendId as "z",
        /// while any other field numbers only add to the extension data.
        /// </summary>
        private static global::Acme.Protoes.CS_Friend_RemoveFriendByOneSide Read(global::Acme.Protoes.CS_Friend_RemoveFriendByOneSide instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_RemoveFriendByOneSide();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            string newRet = source.ReadString();
                            if (newRet != null)
                            {
                                instance.FriendId = newRet;
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Friend_RemoveFriendByOneSide();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Friend_RemoveFriendByOneSide();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Hook_Challenge, whose only mapped field is the IsCfmStart flag at number
        /// 1.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Hook_Challenge instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Hook_Challenge)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Hook_Challenge), instance.GetType());
            }
            {
                // Unlike the string fields above, the flag has no null case and is always written,
                // including false. Every encoded CS_Hook_Challenge therefore contains field 1.
                bool value = (bool)instance.IsCfmStart;
                // The Variant wire type gives tag (1 << 3) | 0 = 0x08. True encodes as 0x08 0x01
                // and false as 0x08 0x00, two bytes either way.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(value, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Hook_Challenge. A message without field 1 leaves IsCfmStart at the value the
        /// constructor gives it, or at the passed instance's current value.
        /// </summary>
        private static global::Acme.Protoes.CS_Hook_Challenge Read(global::Acme.Protoes.CS_Hook_Challenge instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Hook_Challenge();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // The value is assigned directly with no null check, since a boolean
                            // read always yields a value. With repeated field-1 entries, the last
                            // one wins.
                            bool newRet = source.ReadBoolean();
                            instance.IsCfmStart = newRet;
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Hook_Challenge();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Hook_Challenge();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Hook_ChangeCurHookId, writing HookId as a varint in field 1.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Hook_ChangeCurHookId instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Hook_ChangeCurHookId)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Hook_ChangeCurHookId), instance.GetType());
            }
            {
                // HookId is always written, even when 0. For example, 5 gives 0x08 0x05, and 300
                // gives 0x08 0xAC 0x02 (the low seven bits 0x2C with the continuation bit set,
                // then 0x02). A negative value is sign-extended to 64 bits and takes ten varint
                // bytes after the tag.
                int value = (int)instance.HookId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Hook_ChangeCurHookId. HookId is overwritten by each field-1 occurrence and
        /// otherwise keeps its existing or constructed value.
        /// </summary>
        private static global::Acme.Protoes.CS_Hook_ChangeCurHookId Read(global::Acme.Protoes.CS_Hook_ChangeCurHookId instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                        {
                            if(instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Hook_ChangeCurHookId();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // ReadInt32 reverses the varint encoding, so a ten-byte negative value
                            // from Write reads back as the same negative int.
                            int newRet = source.ReadInt32();
                            instance.HookId = newRet;
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Hook_ChangeCurHookId();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Hook_ChangeCurHookId();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serializes CS_Hook_GetHookData, a message with no mapped fields, so the output consists
        /// of the instance's extension data alone.
        /// </summary>
        private static void Write(global::Acme.Protoes.CS_Hook_GetHookData instance, ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Acme.Protoes.CS_Hook_GetHookData)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Acme.Protoes.CS_Hook_GetHookData), instance.GetType());
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes CS_Hook_GetHookData. Every field goes to extension data through the default
        /// branch.
        /// </summary>
        private static global::Acme.Protoes.CS_Hook_GetHookData Read(global::Acme.Protoes.CS_Hook_GetHookData instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Acme.Protoes.CS_Hook_GetHookData();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            // For an empty body this is the only place the object is made. NoteObject is still
            // called, so the new instance is registered like those created inside the loop.
            if (instance == null)
            {
                instance = new global::Acme.Protoes.CS_Hook_GetHookData();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // The result is never null: it is either the caller's instance, possibly updated, or a
            // newly created one.
            return instance;
        }
    }

}
#pragma warning restore 1591, 0612, 3021
