/*
 * Protobuf message carrying only a required int, ErrCode, on field 1.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Activity_MatualRefreshDailyQuest")]
    public partial class SC_Activity_MatualRefreshDailyQuest : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private int _ErrCode;
        /// <summary>
        /// IsRequired forces the write even at 0, so the smallest payload is the two bytes 0x08
        /// 0x00, and a negative code is sign-extended to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
    }
}
