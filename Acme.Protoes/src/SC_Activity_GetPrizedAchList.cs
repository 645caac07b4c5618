/*
 * Protobuf message whose only content is a repeated list of int AchId values on field 1.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Activity_GetPrizedAchList")]
    public partial class SC_Activity_GetPrizedAchList : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        /// <summary>
        /// The list is not packed, so every id gets its own tag and ids 1, 2, 3 encode as 08 01 08
        /// 02 08 03. An empty list produces an empty message, and the list itself is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _AchIdList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"AchIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> AchIdList
        {
            get { return _AchIdList; }
        }
    }
}
