/*
 * Protobuf message with a required long CardEid on field 1 and a required int SlotId on field 2.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Card_UpgradeCabala")]
    public partial class CS_Card_UpgradeCabala : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private long _CardEid;
        /// <summary>
        /// Wire order follows field numbers, so CardEid is written first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CardEid
        {
            get { return _CardEid; }
            set { _CardEid = value; }
        }
        private int _SlotId;
        /// <summary>
        /// The tag byte for field 2 is 0x10 (2 shifted left by 3, wire type 0), so SlotId 3 encodes
        /// as 0x10 0x03, and it is written even at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SlotId
        {
            get { return _SlotId; }
            set { _SlotId = value; }
        }
    }
}
