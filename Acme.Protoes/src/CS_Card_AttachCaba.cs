/*
 * Protobuf message pairing two required scalars, MainCardEid on field 1 and AttachCabaId on field
 * 2, with a repeated list of longs on field 3. The scalars are always written, and the list adds
 * one entry per element and nothing when it is empty.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Card_AttachCaba")]
    public partial class CS_Card_AttachCaba : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private long _MainCardEid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MainCardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MainCardEid
        {
            get { return _MainCardEid; }
            set { _MainCardEid = value; }
        }
        private int _AttachCabaId;
        /// <summary>
        /// The value is written as an int32 varint even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AttachCabaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AttachCabaId
        {
            get { return _AttachCabaId; }
            set { _AttachCabaId = value; }
        }
        /// <summary>
        /// The list is readonly and created up front, so deserializing appends to it rather than
        /// replacing it, and reading into a reused instance accumulates entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _SubCardEidList = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// No IsPacked is set, so each element is written with its own field-3 tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"SubCardEidList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> SubCardEidList
        {
            get { return _SubCardEidList; }
        }
    }
}
