/*
 * Common base for cells and walls: a map reference, a location, a background and a list of logic
 * units, all loaded from one JSON object and written back in the same shape.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;


namespace Acme.Blocks.Amaze
{
    public abstract class AmazePart : IJsonValueSerializable
    {
        protected AmazeMap mMap;
        protected AmazeLoc mLoc;
        protected string mBg = string.Empty;
        protected List<AmazeLogicUnitBase> mLogicUnitList = new List<AmazeLogicUnitBase>();

        #region 构造
        /// <summary>
        /// Calls the virtual Deserialize, so an override such as AmazeCell's runs before the
        /// subclass constructor body.
        /// </summary>
        public AmazePart(AmazeMap map, JObject rawData)
        {
            mMap = map;
            Deserialize(rawData);
        }
        #endregion

        #region 属性
        public AmazeMap Map
        {
            get { return mMap; }
        }
        public AmazeLoc Loc
        {
            get { return mLoc; }
        }
        public string Bg
        {
            get { return mBg; }
        }
        public List<AmazeLogicUnitBase> LogicUnitList
        {
            get { return mLogicUnitList; }
        }
        #endregion

        /// <summary>
        /// Leaves routing to the map, which finds the target part by msg.Loc.
        /// </summary>
        public virtual void SendMsg(AmazeMsg msg)
        {
            mMap.SendMsg(msg);
        }

        /// <summary>
        /// Delivers to the first unit whose Id equals msg.UnitId; later units with the same Id get
        /// nothing.
        /// </summary>
        public virtual void RcvMsg(AmazeMsg msg)
        {
            AmazeLogicUnitBase item = mLogicUnitList.FirstOrDefault(x => x.Id == msg.UnitId);
            if (item != null) item.RcvMsg(msg);
        }


        #region 实现IJsonValueSerializable接口
        public virtual void Deserialize(JObject rawData)
        {
            mLoc = new AmazeLoc(rawData.GetValue<string>("Loc"));
            mBg = rawData.GetValue<string>("Bg", string.Empty);

            // Units are created through CreateLogicUnit in array order, and Serialize writes them
            // back in that order.
            var logicUnitList = rawData.GetValue<JArray>("LogicUnits", null);
            if (logicUnitList != null)
            {
                foreach (JObject item in logicUnitList)
                {
                    mLogicUnitList.Add(AmazeLogicUnitBase.CreateLogicUnit(this, item));
                }
            }
        }

        /// <summary>
        /// LogicUnits is written only when the list is non-empty, and each unit returns the JObject
        /// it was loaded from.
        /// </summary>
        public virtual JObject Serialize()
        {
            JObject jo = new JObject();
            jo.Add("Loc", mLoc.ToString());
            jo.Add("Bg", mBg);
            if (mLogicUnitList.Count > 0)
            {
                JArray ja = new JArray();
                foreach (var item in mLogicUnitList)
                {
                    ja.Add(item.Serialize());
                }
                jo.Add("LogicUnits", ja);
            }
            return jo;
        }
        #endregion
    }
}
