/*
 * Protobuf message with five required varint fields in number order: ErrCode (1), CardEid (2,
 * long), SlotId (3), FromLv (4) and ToLv (5). Every field is written on each serialize, so even an
 * all-zero instance encodes as ten bytes, one tag and one zero byte per field.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Card_UpgradeCabala")]
    public partial class SC_Card_UpgradeCabala : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private long _CardEid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CardEid
        {
            get { return _CardEid; }
            set { _CardEid = value; }
        }
        private int _SlotId;
        /// <summary>
        /// SlotId uses tag byte 0x18, since 3 shifted left by 3 with wire type 0 gives 24.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SlotId
        {
            get { return _SlotId; }
            set { _SlotId = value; }
        }
        private int _FromLv;
        /// <summary>
        /// FromLv and ToLv are independent required ints, so FromLv 2 and ToLv 3 encode as 20 02 28
        /// 03, and nothing in this type checks their order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FromLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FromLv
        {
            get { return _FromLv; }
            set { _FromLv = value; }
        }
        private int _ToLv;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ToLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ToLv
        {
            get { return _ToLv; }
            set { _ToLv = value; }
        }
    }
}
