/*
 * Defines a protobuf-net message whose only field is a repeated list of G_Fight_BattleSummary
 * under number 1, with no error code alongside it.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_EVERank_GetEVERankRecList")]
    public class SC_EVERank_GetEVERankRecList : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// The readonly list exists from construction, so it is never null; decoding appends items
        /// to it, and an empty list produces no bytes for field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<G_Fight_BattleSummary> _BattleSummaryList = new global::System.Collections.Generic.List<G_Fight_BattleSummary>();
        [global::ProtoBuf.ProtoMember(1, Name=@"BattleSummaryList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<G_Fight_BattleSummary> BattleSummaryList
        {
            get { return _BattleSummaryList; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
