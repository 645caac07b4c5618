/*
 * Base for the pluggable behaviours attached to a maze part, created by type name from the part's
 * LogicUnits JSON. Subclasses override the enter, exit and message hooks; the base versions do
 * nothing or allow everything.
 */
using System;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;


namespace Acme.Blocks.Amaze
{
    public class AmazeLogicUnitBase : IJsonValueSerializable
    {
        protected AmazePart mPart;
        protected JObject mRawData;
        protected string mId = string.Empty;

        #region 构造
        public AmazeLogicUnitBase(AmazePart part, JObject rawData)
        {
            mPart = part;
            Deserialize(rawData);
        }
        #endregion

        #region 静态方法
        /// <summary>
        /// Adds the "AmazeLogicUnit_" prefix when Name lacks it and looks the class up in this
        /// namespace, so Name "Door" resolves to Acme.Blocks.Amaze.AmazeLogicUnit_Door. That class
        /// needs a constructor taking (AmazePart, JObject). An empty Name yields null.
        /// </summary>
        public static AmazeLogicUnitBase CreateLogicUnit(AmazePart part, JObject rawData)
        {
            AmazeLogicUnitBase logicUn = null;
            var name = rawData.GetValue<string>("Name", string.Empty);
            if (!string.IsNullOrEmpty(name))
            {
                var name2 = name.StartsWith("AmazeLogicUnit_") ? name : "AmazeLogicUnit_" + name;
                var type = Type.GetType("Acme.Blocks.Amaze." + name2);
                logicUn = ClassHelper.Instantiat<AmazeLogicUnitBase>(type, new Type[] { typeof(AmazePart), typeof(JObject) }, new Object[] { part, rawData });
            }

            return logicUn;
        }
        #endregion

        #region 属性
        public string Id
        {
            get { return mId; }
        }
        #endregion

        #region 方法
        public virtual bool CanEnter(AmazeDirection direction)
        {
            return true;
        }

        public virtual bool CanExit(AmazeDirection direction)
        {
            return true;
        }

        public virtual void OnEnter(AmazeDirection direction)
        {

        }

        public virtual void OnExit(AmazeDirection direction)
        {

        }

        public virtual void RcvMsg(AmazeMsg msg)
        {

        }

        /// <summary>
        /// Matches by type name, as AmazeCell.RcvMsg does, whereas AmazePart.RcvMsg matches Id; the
        /// two agree only while Id keeps its type-name default.
        /// </summary>
        protected virtual bool CheckMsg(AmazeMsg msg)
        {
            return msg.UnitId == this.GetType().Name;
        }
        #endregion

        #region 实现IJsonValueSerializable接口
        public void Deserialize(JObject rawData)
        {
            mRawData = rawData;
            mId = rawData.GetValue<string>("Id", this.GetType().Name);
        }

        /// <summary>
        /// Returns the same JObject it was loaded from, so state held only in subclass fields is
        /// not written out.
        /// </summary>
        public JObject Serialize()
        {
            return mRawData;
        }
        #endregion
    }
}
