/*
 * Protobuf message holding one required 64-bit integer, Eid, as field 1.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Box_OpenBox")]
    public partial class CS_Box_OpenBox : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private long _Eid;
        /// <summary>
        /// The value is always written as a varint, including 0; longs up to 127 fit in one byte,
        /// while any negative one costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Eid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Eid
        {
            get { return _Eid; }
            set { _Eid = value; }
        }
    }
}
