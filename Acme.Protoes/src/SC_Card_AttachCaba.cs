/*
 * Protobuf message with two required members: an int ErrCode on field 1 and a long MainCardEid on
 * field 2.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Card_AttachCaba")]
    public partial class SC_Card_AttachCaba : global::ProtoBuf.IExtensible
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
        private long _MainCardEid;
        /// <summary>
        /// Both scalars are always written, so a default instance encodes as 08 00 10 00, while a
        /// MainCardEid of 300 would encode its part as 10 AC 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MainCardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MainCardEid
        {
            get { return _MainCardEid; }
            set { _MainCardEid = value; }
        }
    }
}
