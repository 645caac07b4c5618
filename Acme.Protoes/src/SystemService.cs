/*
 * Declares two protobuf-net messages: one wraps an embedded Sys_ByteMsgData payload under tag 1,
 * and the other carries an integer disconnect reason. Both keep unknown fields in their
 * IExtensible extension store.
 */
using System;
using ProtoBuf;

namespace Acme.Protoes
{
    [Serializable, ProtoContract(Name = @"GC_Sys_BroadCastToClient")]
    public class GC_Sys_BroadCastToClient : IExtensible
    {
        /// <summary>
        /// Data is required and is written at tag 1 as a length-prefixed embedded message, whose
        /// contents are defined by its own contract.
        /// </summary>
        private Sys_ByteMsgData _Data;
        [ProtoMember(1, IsRequired = true, Name = @"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Sys_ByteMsgData Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GC_Sys_ReadyToDisconnectClient")]
    public class GC_Sys_ReadyToDisconnectClient : IExtensible
    {
        private int _DisconnectReason;
        /// <summary>
        /// DisconnectReason is ZigZag-encoded, so a negative reason takes as few bytes as a
        /// positive one of the same size. Nothing here restricts which values are allowed.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"DisconnectReason", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int DisconnectReason
        {
            get { return _DisconnectReason; }
            set { _DisconnectReason = value; }
        }
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
