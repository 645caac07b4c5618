/*
 * Protobuf message with one required int, AchId, sent as field 1.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Activity_PrizeAch")]
    public partial class CS_Activity_PrizeAch : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private int _AchId;
        /// <summary>
        /// IsRequired makes the value be written even when it is 0, and TwosComplement is a plain
        /// varint, so 5 takes one byte and any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AchId
        {
            get { return _AchId; }
            set { _AchId = value; }
        }
    }
}
