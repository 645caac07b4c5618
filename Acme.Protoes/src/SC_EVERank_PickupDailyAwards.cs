/*
 * Reply message that holds only a status code; unlike the other ErrCode replies, it has no Awards
 * list.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_EVERank_PickupDailyAwards")]
    public class SC_EVERank_PickupDailyAwards : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required, so the smallest encoding is two bytes: tag 0x08, for field 1 as a varint,
        /// followed by a one-byte value from 0 to 127.
        /// </summary>
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
