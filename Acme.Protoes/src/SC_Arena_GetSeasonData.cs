/*
 * Protobuf message with a single required long, EndSeasonTime, on field 1.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Arena_GetSeasonData")]
    public partial class SC_Arena_GetSeasonData : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private long _EndSeasonTime;
        /// <summary>
        /// The value is sent as a plain varint and is always present, even at 0; large positive
        /// longs take up to nine bytes, and negatives take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"EndSeasonTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long EndSeasonTime
        {
            get { return _EndSeasonTime; }
            set { _EndSeasonTime = value; }
        }
    }
}
