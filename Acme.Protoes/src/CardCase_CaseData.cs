/*
 * Protobuf message describing one case: a required CaseName string on field 1, then two repeated
 * nested lists, CardCase_CaseCardData on field 3 and CardCase_CaseRuneData on field 4.
 * SC_CardCase_GetCaseList carries a list of these. Field number 2 is not declared, so a field 2 in
 * incoming data lands in the extension object.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CardCase_CaseData")]
    public partial class CardCase_CaseData : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private string _CaseName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CaseName
        {
            get { return _CaseName; }
            set { _CaseName = value; }
        }
        /// <summary>
        /// The list is getter-only and created up front, so it is never null; deserialization adds
        /// elements to it, and each element is written as its own length-prefixed sub-message under
        /// tag 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.CardCase_CaseCardData> _CaseCardDataList = new global::System.Collections.Generic.List<Acme.Protoes.CardCase_CaseCardData>();
        [global::ProtoBuf.ProtoMember(3, Name=@"CaseCardDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.CardCase_CaseCardData> CaseCardDataList
        {
            get { return _CaseCardDataList; }
        }
        private readonly global::System.Collections.Generic.List<Acme.Protoes.CardCase_CaseRuneData> _CaseRuneDataList = new global::System.Collections.Generic.List<Acme.Protoes.CardCase_CaseRuneData>();
        /// <summary>
        /// Field 4 follows the same pattern, and an empty list writes no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"CaseRuneDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.CardCase_CaseRuneData> CaseRuneDataList
        {
            get { return _CaseRuneDataList; }
        }
    }
}
