/*
 * Reply message reporting a new level at field 1 together with the TC entries granted for it at
 * field 2.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Player_Upgrade")]
    public class SC_Player_Upgrade : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Holds a level where other replies hold ErrCode; because it is required, a level of 0 is
        /// still sent.
        /// </summary>
        private int _ToLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ToLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ToLevel
        {
            get { return _ToLevel; }
            set { _ToLevel = value; }
        }
        /// <summary>
        /// Readonly and filled in place; an empty list adds no bytes, and each entry is one field 2
        /// sub-message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _Awards = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(2, Name=@"Awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> Awards
        {
            get { return _Awards; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
