/*
 * Defines a protobuf-net request that holds a token string and a user id. Token at field 1 is
 * optional and is skipped while it equals "". UId at field 2 is required and always written, so a
 * UId of 0 still costs two bytes: 10 00.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_User_ValidateToken")]
    public class CS_User_ValidateToken : global::ProtoBuf.IExtensible
    {
        
        private string _Token = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Token", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Token
        {
            get { return _Token; }
            set { _Token = value; }
        }
        private int _UId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UId
        {
            get { return _UId; }
            set { _UId = value; }
        }
        /// <summary>
        /// Holds any field numbers the reader did not map, so they are written back out when the
        /// message is encoded again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
