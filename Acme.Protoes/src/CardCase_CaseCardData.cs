/*
 * Protobuf element type pairing a required int Position on field 1 with a required long CardEid on
 * field 2; CardCase_CaseData holds a list of these.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CardCase_CaseCardData")]
    public partial class CardCase_CaseCardData : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private int _Position;
        /// <summary>
        /// Both fields are always emitted, so a Position of 0 is still sent rather than implied by
        /// its absence, and a default element encodes as 08 00 10 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        private long _CardEid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CardEid
        {
            get { return _CardEid; }
            set { _CardEid = value; }
        }
    }
}
