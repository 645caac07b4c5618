/*
 * Declares the protobuf-net contracts for a fight. These are an initialization message plus
 * request and reply classes for confirming the start, playing monster, consumable and rune cards,
 * sacrificing, moving units, repositioning them and surrendering. Requests carry only the ids an
 * action needs. Most replies put an ErrCode at tag 1 and a SeaterId after it, and several repeat
 * the request's values under higher tag numbers. Nested data such as game state or transfer
 * details is written as embedded messages of other contract types. Each class keeps its own
 * extension object, so unknown tags pass through unchanged.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace Acme.Protoes
{
    // 战斗初始化
    [Serializable, ProtoContract(Name = @"FC_Fight_Initialize")]
    public class FC_Fight_Initialize : IExtensible
    {
        private bool _IsReconnect;
        /// <summary>
        /// A bool in default format is a varint of 0 or 1. IsRequired keeps false on the wire
        /// instead of omitting it.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"IsReconnect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsReconnect
        {
            get { return _IsReconnect; }
            set { _IsReconnect = value; }
        }
        private int _SelfSeatId;
        /// <summary>
        /// Every int field in this file uses ZigZag, so tag 2 must be decoded as a signed zigzag
        /// value to get the same seat id back.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"SelfSeatId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int SelfSeatId
        {
            get { return _SelfSeatId; }
            set { _SelfSeatId = value; }
        }
        private G_Fight_GameData _GameData;
        /// <summary>
        /// GameData goes out as an embedded, length-prefixed message under tag 3, and its own
        /// contract decides what is inside.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"GameData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public G_Fight_GameData GameData
        {
            get { return _GameData; }
            set { _GameData = value; }
        }
        /// <summary>
        /// 两个玩家的 召唤师
        /// </summary>
        private readonly List<G_Fight_SummonerData> _SummonerDataList = new List<G_Fight_SummonerData>();
        /// <summary>
        /// This list has neither IsRequired nor packing, so each element becomes its own tag 4
        /// entry and an empty list writes nothing. The field is readonly and the property has no
        /// setter, so the serializer adds decoded items into this existing list. Reading into a
        /// reused instance therefore appends to whatever is already there.
        /// </summary>
        [ProtoMember(4, Name = @"SummonerDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<G_Fight_SummonerData> SummonerDataList
        {
            // The list is created with the object and is never null. Callers fill or clear it in
            // place rather than assigning a new one.
            get { return _SummonerDataList; }
        }
        /// <summary>
        /// Unknown-field store, the same as in the other classes, only declared outside the region.
        /// </summary>
        private IExtension extensionObject;
        #region IExtensible Members

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    // 确认开始战斗
    /// <summary>
    /// 确认开始战斗
    /// </summary>
    [Serializable, ProtoContract(Name = @"CF_Fight_CfmStartFight")]
    public class CF_Fight_CfmStartFight : IExtensible
    {
        #region IExtensible Members
        /// <summary>
        /// Confirming the start carries no fields, so an instance serializes to an empty payload
        /// apart from preserved extension data.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// This reply has no summary of its own. The contract name labels the type, while the wire
    /// layout depends only on the tag on ErrCode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FC_Fight_CfmStartFight")]
    public class FC_Fight_CfmStartFight : IExtensible
    {
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private int _ErrCode;
        /// <summary>
        /// ErrCode sits after the extension members inside the region, but its place in the class
        /// has no effect. protobuf-net matches and orders fields by tag, here 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ErrCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        #endregion
    }

    // 使用魔物牌
    [Serializable, ProtoContract(Name = @"CF_Fight_UseMonsterCard")]
    public class CF_Fight_UseMonsterCard : IExtensible
    {
        private int _MonsterCardAutoId;
        /// <summary>
        /// MonsterCardAutoId goes at tag 1 and ChaPos at tag 2. Both must be read with ZigZag to
        /// match how they are written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"MonsterCardAutoId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int MonsterCardAutoId
        {
            get { return _MonsterCardAutoId; }
            set { _MonsterCardAutoId = value; }
        }
        private int _ChaPos;
        [ProtoMember(2, IsRequired = true, Name = @"ChaPos", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ChaPos
        {
            get { return _ChaPos; }
            set { _ChaPos = value; }
        }
        /// <summary>
        /// The extension members here are declared without the region used elsewhere, and they work
        /// the same way.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 使用魔物牌
    /// </summary>
    // 使用魔物牌
    [Serializable, ProtoContract(Name = @"FC_Fight_UseMonsterCard")]
    public class FC_Fight_UseMonsterCard : IExtensible
    {
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name = @"ErrCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _MonsterCardAutoId;
        /// <summary>
        /// The reply repeats the request's values at shifted tags: MonsterCardAutoId moves from 1
        /// to 2 and ChaPos from 2 to 3, because ErrCode takes tag 1. Code that copies between the
        /// two classes must map them by property, not by tag number.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"MonsterCardAutoId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int MonsterCardAutoId
        {
            get { return _MonsterCardAutoId; }
            set { _MonsterCardAutoId = value; }
        }
        private int _ChaPos;
        [ProtoMember(3, IsRequired = true, Name = @"ChaPos", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ChaPos
        {
            get { return _ChaPos; }
            set { _ChaPos = value; }
        }
        private int _SeaterId;
        /// <summary>
        /// SeaterId is at tag 4 here, after the echoed fields. The other replies in this file put
        /// SeaterId at tag 2.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"SeaterId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int SeaterId
        {
            get { return _SeaterId; }
            set { _SeaterId = value; }
        }
        private G_Fight_ChaData _ChaData = null;
        /// <summary>
        /// ChaData is the only member in this file declared IsRequired false. Together with
        /// DefaultValue(null), this means a null value is left out entirely. A reader that finds no
        /// tag 5 keeps null, so consumers must check before use.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"ChaData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public G_Fight_ChaData ChaData
        {
            get { return _ChaData; }
            set { _ChaData = value; }
        }
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 使用消费牌
    /// <summary>
    /// 使用消费牌
    /// </summary>
    [Serializable, ProtoContract(Name = @"CF_Fight_UseComsumeCard")]
    public class CF_Fight_UseComsumeCard : IExtensible
    {
        #region IExtensible Members
        /// <summary>
        /// Neither this request nor its reply declares members, so both serialize to empty payloads
        /// apart from preserved extension data.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 使用消费牌
    /// <summary>
    /// 使用消费牌
    /// </summary>
    [Serializable, ProtoContract(Name = @"FC_Fight_UseComsumeCard")]
    public class FC_Fight_UseComsumeCard : IExtensible
    {
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 祭祀牌
    /// <summary>
    /// 祭祀牌
    /// </summary>
    [Serializable, ProtoContract(Name = @"CF_Fight_SacrificeCard")]
    public class CF_Fight_SacrificeCard : IExtensible
    {
        private int _CardAutoId;
        /// <summary>
        /// CardAutoId goes at tag 1 and TarChaId at tag 2. The reply below repeats them at tags 3
        /// and 4, after ErrCode and SeaterId.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"CardAutoId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int CardAutoId
        {
            get { return _CardAutoId; }
            set { _CardAutoId = value; }
        }
        private int _TarChaId;
        [ProtoMember(2, IsRequired = true, Name = @"TarChaId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int TarChaId
        {
            get { return _TarChaId; }
            set { _TarChaId = value; }
        }
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 祭祀牌
    /// <summary>
    /// 祭祀牌
    /// </summary>
    [Serializable, ProtoContract(Name = @"FC_Fight_SacrificeCard")]
    public class FC_Fight_SacrificeCard : IExtensible
    {
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name = @"ErrCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _SeaterId;
        [ProtoMember(2, IsRequired = true, Name = @"SeaterId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int SeaterId
        {
            get { return _SeaterId; }
            set { _SeaterId = value; }
        }
        private int _CardAutoId;
        [ProtoMember(3, IsRequired = true, Name = @"CardAutoId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int CardAutoId
        {
            get { return _CardAutoId; }
            set { _CardAutoId = value; }
        }
        private int _TarChaId;
        [ProtoMember(4, IsRequired = true, Name = @"TarChaId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int TarChaId
        {
            get { return _TarChaId; }
            set { _TarChaId = value; }
        }
        private int _SacrificeTime;
        /// <summary>
        /// SacrificeTime is a plain ZigZag int at tag 5. Nothing in this class fixes its unit or
        /// starting point, so the code that fills it decides both.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"SacrificeTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int SacrificeTime
        {
            get { return _SacrificeTime; }
            set { _SacrificeTime = value; }
        }
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 使用攻击祭祀机关
    /// <summary>
    /// 使用攻击祭祀机关
    /// </summary>
    [Serializable, ProtoContract(Name = @"CF_Fight_SacrificeCha")]
    public class CF_Fight_SacrificeCha : IExtensible
    {
        private int _ChaId;
        /// <summary>
        /// This request sends only ChaId at tag 1. Its reply returns that value at tag 3, after
        /// ErrCode and SeaterId.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ChaId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ChaId
        {
            get { return _ChaId; }
            set { _ChaId = value; }
        }

        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 使用攻击祭祀机关
    /// <summary>
    /// 使用攻击祭祀机关
    /// </summary>
    [Serializable, ProtoContract(Name = @"FC_Fight_SacrificeCha")]
    public class FC_Fight_SacrificeCha : IExtensible
    {
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name = @"ErrCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _SeaterId;
        [ProtoMember(2, IsRequired = true, Name = @"SeaterId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int SeaterId
        {
            get { return _SeaterId; }
            set { _SeaterId = value; }
        }
        private int _ChaId;
        [ProtoMember(3, IsRequired = true, Name = @"ChaId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ChaId
        {
            get { return _ChaId; }
            set { _ChaId = value; }
        }
        private int _SacrificeTime;
        /// <summary>
        /// This field is encoded the same way as SacrificeTime in the card reply. It sits at tag 4
        /// here because this reply carries one id fewer.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"SacrificeTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int SacrificeTime
        {
            get { return _SacrificeTime; }
            set { _SacrificeTime = value; }
        }
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 使用机关牌
    /// <summary>
    /// 使用机关牌
    /// </summary>
    [Serializable, ProtoContract(Name = @"CF_Fight_UseRune")]
    public class CF_Fight_UseRune : IExtensible
    {
        private int _CabaId;
        /// <summary>
        /// CabaId goes at tag 1 and TarChaId at tag 2. The reply echoes both at tags 3 and 4.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"CabaId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int CabaId
        {
            get { return _CabaId; }
            set { _CabaId = value; }
        }
        private int _TarChaId;
        [ProtoMember(2, IsRequired = true, Name = @"TarChaId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int TarChaId
        {
            get { return _TarChaId; }
            set { _TarChaId = value; }
        }
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 使用机关牌
    /// <summary>
    /// 使用机关牌
    /// </summary>
    [Serializable, ProtoContract(Name = @"FC_Fight_UseRune")]
    public class FC_Fight_UseRune : IExtensible
    {
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name = @"ErrCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _SeaterId;
        [ProtoMember(2, IsRequired = true, Name = @"SeaterId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int SeaterId
        {
            get { return _SeaterId; }
            set { _SeaterId = value; }
        }
        private int _CabaId;
        [ProtoMember(3, IsRequired = true, Name = @"CabaId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int CabaId
        {
            get { return _CabaId; }
            set { _CabaId = value; }
        }
        private int _TarChaId;
        [ProtoMember(4, IsRequired = true, Name = @"TarChaId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int TarChaId
        {
            get { return _TarChaId; }
            set { _TarChaId = value; }
        }
        private int _ActiveTime;
        /// <summary>
        /// ActiveTime and ToCDTime at tags 5 and 6 are ZigZag ints with no unit given in this
        /// class. Both are required, so a zero is still written.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"ActiveTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ActiveTime
        {
            get { return _ActiveTime; }
            set { _ActiveTime = value; }
        }
        private int _ToCDTime;
        [ProtoMember(6, IsRequired = true, Name = @"ToCDTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ToCDTime
        {
            get { return _ToCDTime; }
            set { _ToCDTime = value; }
        }
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 随从改变位置
    /// <summary>
    /// 随从改变位置
    /// </summary>
    [Serializable, ProtoContract(Name = @"CF_Fight_ChaTransferPos")]
    public class CF_Fight_ChaTransferPos : IExtensible
    {
        private int _ChaId;
        /// <summary>
        /// ChaId and Pos at tags 1 and 2 name the unit and the target position. The reply does not
        /// echo these two values and returns a TransferData message at tag 3 instead.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ChaId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ChaId
        {
            get { return _ChaId; }
            set { _ChaId = value; }
        }
        private int _Pos;
        [ProtoMember(2, IsRequired = true, Name = @"Pos", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int Pos
        {
            get { return _Pos; }
            set { _Pos = value; }
        }
        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 随从改变位置
    /// <summary>
    /// 随从改变位置
    /// </summary>
    [Serializable, ProtoContract(Name = @"FC_Fight_ChaTransferPos")]
    public class FC_Fight_ChaTransferPos : IExtensible
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        private int _ErrCode;
        /// <summary>
        /// ErrCode at tag 1 is ZigZag-encoded like every other error code in this file.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ErrCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _SeaterId;
        [ProtoMember(2, IsRequired = true, Name = @"SeaterId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int SeaterId
        {
            get { return _SeaterId; }
            set { _SeaterId = value; }
        }
        private Fight_ChaTransferData _TransferData;
        /// <summary>
        /// TransferData is an embedded message at tag 3, and its own contract defines what it
        /// holds.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"TransferData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Fight_ChaTransferData TransferData
        {
            get { return _TransferData; }
            set { _TransferData = value; }
        }

        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    // 刷新随从位置
    /// <summary>
    /// 刷新随从位置
    /// </summary>
    [Serializable, ProtoContract(Name = @"FC_Fight_RedirectChaPoses")]
    public class FC_Fight_RedirectChaPoses : IExtensible
    {
        private int _SeaterId;   //  召唤师id
        [ProtoMember(1, IsRequired = true, Name = @"SeaterId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int SeaterId
        {
            get { return _SeaterId; }
            set { _SeaterId = value; }
        }
        private readonly List<Fight_ChaIdAndPos> _ChaIdPosList = new List<Fight_ChaIdAndPos>();   //  {随从id  随从站位}
        /// <summary>
        /// Each pair is written as its own tag 2 embedded message in list order, so a reader
        /// rebuilds the list in the same order. Nothing here rejects two entries with the same
        /// ChaId.
        /// </summary>
        [ProtoMember(2, Name = @"ChaIdPosList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Fight_ChaIdAndPos> ChaIdPosList
        {
            // The property is getter-only, so the serializer appends decoded pairs into this list.
            // A reused instance must be cleared before reading into it again.
            get { return _ChaIdPosList; }
        }

        #region IExtensible Members
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

        /// <summary>
        /// This type is declared inside FC_Fight_RedirectChaPoses, so C# code reaches it through
        /// the outer class. Its contract name carries no outer prefix. Each instance holds one pair
        /// of ChaId and ChaPos.
        /// </summary>
        [Serializable, ProtoContract(Name = @"Fight_ChaIdAndPos")]
        public class Fight_ChaIdAndPos : IExtensible
        {
            private int _ChaId;
            /// <summary>
            /// ChaId at tag 1 and ChaPos at tag 2 are both required and ZigZag. A pair with id 0 at
            /// position 0 still writes both fields.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = @"ChaId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int ChaId
            {
                get { return _ChaId; }
                set { _ChaId = value; }
            }
            private int _ChaPos;
            [ProtoMember(2, IsRequired = true, Name = @"ChaPos", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int ChaPos
            {
                get { return _ChaPos; }
                set { _ChaPos = value; }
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

    /// <summary>
    /// 投降
    /// </summary>
    [Serializable, ProtoContract(Name = @"CF_Fight_Surrender")]
    public class CF_Fight_Surrender : IExtensible
    {
        #region IExtensible Members
        /// <summary>
        /// Surrender carries no data, so the request is empty on the wire apart from extension
        /// data.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }


    /// <summary>
    /// 投降
    /// </summary>
    [Serializable, ProtoContract(Name = @"FC_Fight_Surrender")]
    public class FC_Fight_Surrender : IExtensible
    {
        private int _ErrCode;
        /// <summary>
        /// The surrender reply holds only ErrCode at tag 1 and has no SeaterId.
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
}
