/*
 * Request and reply pair for getting an order identifier. The request names the goods by GoodsId
 * and may add a money unit string. The reply returns a status code, a long OrderId, an Extension
 * string and an embedded Store_GoodsData. The two classes share no state and are linked only by
 * use as a request and its reply.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Store_GetOrderId")]
    public class CS_Store_GetOrderId : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required varint at field 1, written even when 0.
        /// </summary>
        private int _GoodsId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GoodsId
        {
            get { return _GoodsId; }
            set { _GoodsId = value; }
        }
        /// <summary>
        /// Starts as "", matching DefaultValue(""), so when no unit is set the field is left off
        /// the wire and reads back as "".
        /// </summary>
        private string _MoneyUnit = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MoneyUnit", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string MoneyUnit
        {
            get { return _MoneyUnit; }
            set { _MoneyUnit = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Field numbers as the precompiled PbSerializer writes them: there is no field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Store_GetOrderId")]
    public class SC_Store_GetOrderId : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required status code at field 1, always written.
        /// </summary>
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Required long at field 3, written as a plain varint even when 0.
        /// </summary>
        private long _OrderId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"OrderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long OrderId
        {
            get { return _OrderId; }
            set { _OrderId = value; }
        }
        /// <summary>
        /// Starts null rather than "", unlike MoneyUnit; it is marked required and has no default
        /// value attribute.
        /// </summary>
        private string _Extension;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Extension", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Extension
        {
            get { return _Extension; }
            set { _Extension = value; }
        }
        /// <summary>
        /// Null until assigned or read, and written as a length-prefixed sub-message at field 5.
        /// </summary>
        private Store_GoodsData _GoodsData;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"GoodsData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Store_GoodsData GoodsData
        {
            get { return _GoodsData; }
            set { _GoodsData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
