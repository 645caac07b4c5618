/*
 * Protobuf message holding a repeated list of CardCase_CaseData on field 2, each of which nests
 * its own card and rune lists.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_GetCaseList")]
    public partial class SC_CardCase_GetCaseList : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        /// <summary>
        /// Field 1 is not declared here, so a field-1 value in incoming data goes to the extension
        /// object. The list is readonly and starts empty, never null, and each case is written as
        /// its own length-prefixed entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.CardCase_CaseData> _CaseDataList = new global::System.Collections.Generic.List<Acme.Protoes.CardCase_CaseData>();
        [global::ProtoBuf.ProtoMember(2, Name=@"CaseDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.CardCase_CaseData> CaseDataList
        {
            get { return _CaseDataList; }
        }
    }
}
