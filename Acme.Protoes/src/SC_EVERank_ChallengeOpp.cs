/*
 * Defines a protobuf-net message returning an int ErrCode as field 1 and a nested
 * G_Fight_BattleRec as field 2, both marked required. CS_EVERank_ChallengeOpp supplies the
 * PlayerId that this message answers.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_EVERank_ChallengeOpp")]
    public class SC_EVERank_ChallengeOpp : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// TwosComplement writes ErrCode as an unsigned-looking varint, so 0 takes one byte and any
        /// negative code takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private G_Fight_BattleRec _BattleRec;
        /// <summary>
        /// BattleRec is written as a length-delimited nested message whose content is defined by
        /// G_Fight_BattleRec.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"BattleRec", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public G_Fight_BattleRec BattleRec
        {
            get { return _BattleRec; }
            set { _BattleRec = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
