/*
 * Defines a protobuf-net message of three required ints: ErrCode, CurSeg and MaxSeg under field
 * numbers 1 to 3. Because all three are required, zeros are still written, so the receiver can
 * tell a 0 that was sent from a field that is absent.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_FRec_GetMyFavRecs")]
    public class SC_FRec_GetMyFavRecs : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// TwosComplement varint: 0 encodes in one byte, and any negative ErrCode in ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _CurSeg;
        /// <summary>
        /// CurSeg is field 2 here but field 2 is also CurSeg in SC_EVERank_GetRankList; the
        /// numbering differs in SC_Friend_GetFriendList, where CurSeg is field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CurSeg
        {
            get { return _CurSeg; }
            set { _CurSeg = value; }
        }
        private int _MaxSeg;
        /// <summary>
        /// MaxSeg is required and varint-encoded like CurSeg; for example 3 takes one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxSeg
        {
            get { return _MaxSeg; }
            set { _MaxSeg = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
