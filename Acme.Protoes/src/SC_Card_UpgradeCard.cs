/*
 * Reply message for a card upgrade, carrying a status code, the long identifier CardEid and the
 * awarded TC entries, in that field order.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Card_UpgradeCard")]
    public class SC_Card_UpgradeCard : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Required long at field 2, written even when 0; values below 128 take one varint byte,
        /// and larger ones add a byte per seven bits.
        /// </summary>
        private long _CardEid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CardEid
        {
            get { return _CardEid; }
            set { _CardEid = value; }
        }
        /// <summary>
        /// Awards sits at field 3 here because field 2 is taken by CardEid, so any code that treats
        /// awards alike across replies must keep each class's own number.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _Awards = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(3, Name=@"Awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> Awards
        {
            get { return _Awards; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
