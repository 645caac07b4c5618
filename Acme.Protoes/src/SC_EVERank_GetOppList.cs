/*
 * Defines a protobuf-net message carrying only a repeated list of G_RankElem under field 1; it has
 * no error code or paging values.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_EVERank_GetOppList")]
    public class SC_EVERank_GetOppList : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// The list is fixed at construction, so callers fill it with Add instead of assigning a
        /// new one; protobuf-net appends decoded entries, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<G_RankElem> _OppList = new global::System.Collections.Generic.List<G_RankElem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"OppList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<G_RankElem> OppList
        {
            get { return _OppList; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
