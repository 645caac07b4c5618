/*
 * Reply message made of two repeated lists: reason and award groups at field 2, and SeaterFResult
 * entries at field 10.
 */
namespace Acme.Protoes
{
    /// <summary>
    /// Same field numbers as the other SC_Lobby_FightGG_ results.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_FightGG_YuanZheng")]
    public class SC_Lobby_FightGG_YuanZheng : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Each Reason_Awards is written as its own length-prefixed sub-message, so one reply can
        /// group awards under several reasons.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Reason_Awards> _ReasonAwardsList = new global::System.Collections.Generic.List<Reason_Awards>();
        [global::ProtoBuf.ProtoMember(2, Name=@"ReasonAwardsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Reason_Awards> ReasonAwardsList
        {
            get { return _ReasonAwardsList; }
        }
        /// <summary>
        /// Field 10 leaves 1 and 3 to 9 unused in this class; fields with those numbers that arrive
        /// on the wire match no property here and can be kept in the extension object.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SeaterFResult> _FResultList = new global::System.Collections.Generic.List<SeaterFResult>();
        [global::ProtoBuf.ProtoMember(10, Name=@"FResultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SeaterFResult> FResultList
        {
            get { return _FResultList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
