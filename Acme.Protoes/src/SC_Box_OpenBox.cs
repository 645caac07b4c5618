/*
 * Protobuf message with a required int ErrCode on field 1 and a repeated list of TCJ sub-messages
 * on field 2.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Box_OpenBox")]
    public partial class SC_Box_OpenBox : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private int _ErrCode;
        /// <summary>
        /// ErrCode is emitted even at 0 because it is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// The getter-only list is created with the object; deserialization adds each incoming
        /// field-2 entry to it, and serialization writes one length-prefixed TCJ per element, or
        /// nothing when the list is empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TCJ> _TCJList = new global::System.Collections.Generic.List<Acme.Protoes.TCJ>();
        [global::ProtoBuf.ProtoMember(2, Name=@"TCJList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TCJ> TCJList
        {
            get { return _TCJList; }
        }
    }
}
