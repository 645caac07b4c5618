/*
 * Protobuf message whose single member is a required string, CaseName, on field 1.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_GetCase")]
    public partial class CS_CardCase_GetCase : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private string _CaseName;
        /// <summary>
        /// The default format for a string is a length-prefixed UTF-8 run, so a five-letter ASCII
        /// name encodes as the tag byte, the length 5, and then five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CaseName
        {
            get { return _CaseName; }
            set { _CaseName = value; }
        }
    }
}
