/*
 * Defines a protobuf-net message carrying a single string PlayerId as field 1;
 * SC_EVERank_ChallengeOpp replies with an ErrCode and a G_Fight_BattleRec.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_EVERank_ChallengeOpp")]
    public class CS_EVERank_ChallengeOpp : global::ProtoBuf.IExtensible
    {
        
        private string _PlayerId;
        /// <summary>
        /// Because the field is required, protobuf-net emits it even when PlayerId is an empty
        /// string, so the receiver still sees field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
