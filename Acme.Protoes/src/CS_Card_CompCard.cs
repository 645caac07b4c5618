/*
 * Protobuf message carrying a single required 32-bit CardTid on field 1.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Card_CompCard")]
    public partial class CS_Card_CompCard : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private int _CardTid;
        /// <summary>
        /// The value goes on field 1 as a varint and is never skipped, so CardTid 300 encodes as
        /// tag 0x08 then 0xAC 0x02, and a negative id would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CardTid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CardTid
        {
            get { return _CardTid; }
            set { _CardTid = value; }
        }
    }
}
