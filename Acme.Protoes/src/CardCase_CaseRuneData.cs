/*
 * Protobuf element with a required int Position on field 1 and a required long RuneEid on field 2,
 * used as the item type of the rune list in CardCase_CaseData.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CardCase_CaseRuneData")]
    public partial class CardCase_CaseRuneData : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private int _Position;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        private long _RuneEid;
        /// <summary>
        /// RuneEid is always encoded, even when it is 0; a value of 150 becomes tag 0x10 followed
        /// by 0x96 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RuneEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long RuneEid
        {
            get { return _RuneEid; }
            set { _RuneEid = value; }
        }
    }
}
