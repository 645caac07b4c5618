/*
 * Protobuf message holding a required ErrCode int on field 1 and a repeated list of TC
 * sub-messages on field 2.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Activity_ExtractFood")]
    public partial class SC_Activity_ExtractFood : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private int _ErrCode;
        /// <summary>
        /// The value is always written, so an ErrCode of 0 still appears on the wire as 08 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// The readonly list starts empty and is filled by deserialization through the getter; each
        /// TC element goes out as a separate length-prefixed entry tagged with field 2, and nothing
        /// is written when the list is empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _TCList = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(2, Name=@"TCList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> TCList
        {
            get { return _TCList; }
        }
    }
}
