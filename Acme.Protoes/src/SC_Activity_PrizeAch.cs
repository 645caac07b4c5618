/*
 * Protobuf message with required ErrCode and AchId ints on fields 1 and 2, plus a repeated list of
 * TC sub-messages on field 3. Both scalars are always emitted, and the list adds one
 * length-prefixed entry per element.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Activity_PrizeAch")]
    public partial class SC_Activity_PrizeAch : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _AchId;
        /// <summary>
        /// The tag byte is 0x10, so AchId 7 encodes as 0x10 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AchId
        {
            get { return _AchId; }
            set { _AchId = value; }
        }
        /// <summary>
        /// The list is pre-allocated and never null; reading into an existing instance appends to
        /// whatever the list already holds, and each TC is written under tag 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _TCList = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(3, Name=@"TCList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> TCList
        {
            get { return _TCList; }
        }
    }
}
