/*
 * Defines a protobuf-net message wrapping one EVERank_EVERankData, which holds Ranking and
 * LastPickupDailyAwardsDate, as required field 1.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_EVERank_GetMyData")]
    public class SC_EVERank_GetMyData : global::ProtoBuf.IExtensible
    {
        
        private EVERank_EVERankData _EVERankData;
        /// <summary>
        /// The nested record is written as a length-delimited field 1; its two inner fields are
        /// encoded by EVERank_EVERankData's own attributes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"EVERankData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public EVERank_EVERankData EVERankData
        {
            get { return _EVERankData; }
            set { _EVERankData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
