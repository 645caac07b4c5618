/*
 * Defines a protobuf-net message returning CurSeg, MaxSeg and a repeated list of G_RankElem. Its
 * field numbers run 2, 3 and 4, and peers decode by these numbers, not by the order of declaration
 * or by the names.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_EVERank_GetRankList")]
    public class SC_EVERank_GetRankList : global::ProtoBuf.IExtensible
    {
        
        private int _CurSeg;
        /// <summary>
        /// Required, so CurSeg is written even when it is 0; as a TwosComplement varint a negative
        /// value would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CurSeg
        {
            get { return _CurSeg; }
            set { _CurSeg = value; }
        }
        private int _MaxSeg;
        /// <summary>
        /// MaxSeg uses the same required varint encoding as CurSeg, but under field number 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxSeg
        {
            get { return _MaxSeg; }
            set { _MaxSeg = value; }
        }
        /// <summary>
        /// The readonly list is never null; an empty one emits no field 4 bytes, and decoding
        /// appends G_RankElem entries to this existing instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<G_RankElem> _RankElemList = new global::System.Collections.Generic.List<G_RankElem>();
        [global::ProtoBuf.ProtoMember(4, Name=@"RankElemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<G_RankElem> RankElemList
        {
            get { return _RankElemList; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
