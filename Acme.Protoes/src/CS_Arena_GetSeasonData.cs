/*
 * Protobuf message that declares nothing; any data it carries arrives as unknown fields and lives
 * in the extension object.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Arena_GetSeasonData")]
    public partial class CS_Arena_GetSeasonData : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through
        /// IExtensible.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
