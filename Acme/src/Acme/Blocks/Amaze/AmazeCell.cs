/*
 * A walkable maze square: entering and leaving are passed on to its logic units, while its public
 * enter and exit events are queued on the map's op looper instead of being raised at once.
 * Messages reach it by location through SendMsg and go to matching units in RcvMsg.
 */
using System;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;


namespace Acme.Blocks.Amaze
{
    public class AmazeCell : AmazePart
    {
        /// <summary>
        /// Set by OnEnter or loaded from "IsEntered" and never cleared in this class, so it tells
        /// whether the cell has ever been entered.
        /// </summary>
        protected bool mIsEntered = false;

        #region 构造
        public AmazeCell(AmazeMap map, JObject rawData)
            : base(map, rawData)
        {

        }
        #endregion

        #region 属性
        public bool IsEntered
        {
            get { return mIsEntered; }
        }
        #endregion

        #region 方法
        public AmazeWall GetWall(AmazeDirection direction)
        {
            AmazeWall wall = mMap.GetWall(mLoc, direction);
            return wall;
        }

        public virtual bool ReqEnter()
        {
            return true;
        }

        public virtual bool ReqExit()
        {
            return true;
        }

        public void OnEnter(AmazeDirection direction)
        {
            mIsEntered = true;
            // The enter event is queued with the Walk duration and the exit event with 0; the
            // looper waits an op's OpDuration before it starts the next op.
            mMap.CacheOp(RaiseEnterCellEvent, CertainAmazeOpDuration.Walk, direction);
            foreach (var unit in LogicUnitList)
            {
                unit.OnEnter(direction);
            }
        }

        public void OnExit(AmazeDirection direction)
        {
            foreach (var unit in LogicUnitList)
            {
                unit.OnExit(direction);
            }
            // Queued after the units' OnExit, the reverse of OnEnter, which queues its event
            // before calling the units.
            mMap.CacheOp(RaiseExitCellEvent, 0, direction);
        }

        protected AmazeCell GetNextCell(AmazeDirection direction)
        {
            AmazeCell cell = mMap.GetNextCell(mLoc, direction);
            return cell;
        }

        public override void SendMsg(AmazeMsg msg)
        {
            // Only cells are looked up here, so a message addressed to a wall location is dropped,
            // unlike AmazePart.SendMsg.
            AmazeCell dstAmazeCell = mMap.GetCell(msg.Loc);
            if (dstAmazeCell != null) dstAmazeCell.RcvMsg(msg);
        }

        public override void RcvMsg(AmazeMsg msg)
        {
            if (string.IsNullOrEmpty(msg.UnitId))
            {
                switch (msg.Para.GetValue<string>("ActionName", string.Empty))
                {
                    case "OpenDoor":
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Matches on the unit's runtime type name rather than its Id, and delivers to
                // every unit that matches, not just the first.
                foreach (var item in mLogicUnitList)
                {
                    if (item.GetType().Name == msg.UnitId)
                        item.RcvMsg(msg);
                }
            }
        }
        #endregion


        #region 实现IJsonValueSerializable接口
        /// <summary>
        /// Replaces AmazePart.Deserialize without calling it, repeating the Loc, Bg and LogicUnits
        /// reads and adding IsEntered. It runs from the base constructor, after the false
        /// initializer of mIsEntered, so the loaded value is kept.
        /// </summary>
        public override void Deserialize(JObject rawData)
        {
            mLoc = new AmazeLoc(rawData.GetValue<string>("Loc"));
            mBg = rawData.GetValue<string>("Bg", string.Empty);
            mIsEntered = rawData.GetValue<bool>("IsEntered", false);

            var logicUnitList = rawData.GetValue<JArray>("LogicUnits", null);
            if (logicUnitList != null)
            {
                foreach (JObject item in logicUnitList)
                {
                    mLogicUnitList.Add(AmazeLogicUnitBase.CreateLogicUnit(this, item));
                }
            }
        }

        public override JObject Serialize()
        {
            JObject jo = base.Serialize();
            jo.Add("IsEntered", IsEntered);
            return jo;
        }
        #endregion

        #region 事件
        public event Action<AmazeCell, AmazeDirection> ExitCellEvent;
        public event Action<AmazeCell, AmazeDirection> EnterCellEvent;

        protected void RaiseExitCellEvent(object state)
        {
            if (ExitCellEvent != null)
            {
                ExitCellEvent(this, (AmazeDirection)state);
            }
        }

        protected void RaiseEnterCellEvent(object state)
        {
            if (EnterCellEvent != null)
            {
                EnterCellEvent(this, (AmazeDirection)state);
            }
        }
        #endregion
    }
}
