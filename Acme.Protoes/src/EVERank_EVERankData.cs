/*
 * Defines a protobuf-net record pairing an int Ranking with a string LastPickupDailyAwardsDate;
 * SC_EVERank_GetMyData nests it as field 1. Both fields are required, so a value equal to its
 * default, such as Ranking 0, is still written.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EVERank_EVERankData")]
    public class EVERank_EVERankData : global::ProtoBuf.IExtensible
    {
        
        private int _Ranking;
        /// <summary>
        /// TwosComplement writes Ranking as a plain varint: 5 takes one byte, but any negative
        /// value takes ten, because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Ranking
        {
            get { return _Ranking; }
            set { _Ranking = value; }
        }
        private string _LastPickupDailyAwardsDate;
        /// <summary>
        /// The date travels as free text; nothing here parses or checks its format, so producer and
        /// consumer must agree on it between themselves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LastPickupDailyAwardsDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LastPickupDailyAwardsDate
        {
            get { return _LastPickupDailyAwardsDate; }
            set { _LastPickupDailyAwardsDate = value; }
        }
        /// <summary>
        /// Holds fields from a newer schema that this class does not know; protobuf-net keeps them
        /// here so a rewrite does not drop them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the store lazily, only when createIfMissing is
        /// true, so the field stays null for messages without unknown fields.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
