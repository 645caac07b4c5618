/*
 * Declares the protobuf-net contracts for activity messages: redeeming a key, checking in, and
 * fetching or finishing daily quests. Each class keeps plain values in private fields behind
 * properties. Each property carries a ProtoMember tag, and that tag, not the property name,
 * identifies the value on the wire. Every class also implements IExtensible with its own lazily
 * created extension object, so fields with tags a class does not declare survive a read-then-write
 * round trip instead of being dropped. The classes share no state and need no call order.
 */
using System;
using ProtoBuf;

namespace Acme.Protoes
{
    // 使用Cdk
    /// <summary>
    /// 使用Cdk
    /// </summary>
    [Serializable, ProtoContract(Name = @"CS_Activity_UseCDKey")]
    public class CS_Activity_UseCDKey : IExtensible
    {
        /// <summary>
        /// Holds the key text. It stays null until set, and nothing here checks its length or
        /// format.
        /// </summary>
        private string _CDKey;
        /// <summary>
        /// Tag 1 in default format writes the string length-prefixed as UTF-8. IsRequired makes the
        /// serializer emit the field rather than skip it as a default value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"CDKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CDKey
        {
            get { return _CDKey; }
            set { _CDKey = value; }
        }
        #region IExtensible Members
        /// <summary>
        /// Store for unknown fields met while reading. It stays null until something asks for it
        /// with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Extensible.GetExtensionObject builds the store only when createIfMissing is true and
            // none exists yet. It writes the store back through ref, so later calls reuse the same
            // one. With createIfMissing false it returns the current value, which may be null.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 使用Cdk
    /// <summary>
    /// 使用Cdk
    /// </summary>
    [Serializable, ProtoContract(Name = @"SC_Activity_UseCDKey")]
    public class SC_Activity_UseCDKey : IExtensible
    {
        private int _ErrCode;
        /// <summary>
        /// ZigZag maps signed values before varint coding (0 to 0, -1 to 1, 1 to 2, -2 to 3), so
        /// small negative error codes stay one byte. A reader that decodes tag 1 as a plain int32
        /// would get a different number, for example 1 instead of -1.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ErrCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }

        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 签到
    /// <summary>
    /// 签到
    /// </summary>
    [Serializable, ProtoContract(Name = @"CS_Activity_Checkin")]
    public class CS_Activity_Checkin : IExtensible
    {
        #region IExtensible Members
        /// <summary>
        /// No members are declared, so an instance serializes to an empty payload unless extension
        /// data was captured.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 获取每日任务
    /// <summary>
    /// 获取每日任务
    /// </summary>
    [Serializable, ProtoContract(Name = @"CS_Activity_GetDailyQuest")]
    public class CS_Activity_GetDailyQuest : IExtensible
    {
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 获取每日任务
    /// <summary>
    /// 获取每日任务
    /// </summary>
    [Serializable, ProtoContract(Name = @"SC_Activity_GetDailyQuest")]
    public class SC_Activity_GetDailyQuest : IExtensible
    {
        private int _CurQuestId;
        /// <summary>
        /// Tags 1 to 4 fix this reply's layout. Renumbering or reusing one makes existing readers
        /// put a value into the wrong property. All four fields use ZigZag, so a negative count
        /// costs no more bytes than a positive one.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"CurQuestId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int CurQuestId
        {
            get { return _CurQuestId; }
            set { _CurQuestId = value; }
        }
        private int _CurProgressCnt;
        [ProtoMember(2, IsRequired = true, Name = @"CurProgressCnt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int CurProgressCnt
        {
            get { return _CurProgressCnt; }
            set { _CurProgressCnt = value; }
        }
        private int _RemainQuestCnt;
        [ProtoMember(3, IsRequired = true, Name = @"RemainQuestCnt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int RemainQuestCnt
        {
            get { return _RemainQuestCnt; }
            set { _RemainQuestCnt = value; }
        }
        private int _ManualRefreshTimes;
        [ProtoMember(4, IsRequired = true, Name = @"ManualRefreshTimes", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ManualRefreshTimes
        {
            get { return _ManualRefreshTimes; }
            set { _ManualRefreshTimes = value; }
        }
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 领据每日任务
    /// <summary>
    /// 领据每日任务
    /// </summary>
    [Serializable, ProtoContract(Name = @"CS_Activity_FinishDailyQuest")]
    public class CS_Activity_FinishDailyQuest : IExtensible
    {
        #region IExtensible Members
        /// <summary>
        /// Empty like the check-in request. Any fields it receives end up only in the extension
        /// store.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
}
