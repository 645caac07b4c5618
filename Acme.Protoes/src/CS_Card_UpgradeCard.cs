/*
 * Protobuf message whose one member is the required long CardEid on field 1.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Card_UpgradeCard")]
    public partial class CS_Card_UpgradeCard : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private long _CardEid;
        /// <summary>
        /// The value is encoded as a varint without zigzag, so small positive values stay short:
        /// CardEid 1 becomes 0x08 0x01, while -1 becomes the tag plus ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CardEid
        {
            get { return _CardEid; }
            set { _CardEid = value; }
        }
    }
}
