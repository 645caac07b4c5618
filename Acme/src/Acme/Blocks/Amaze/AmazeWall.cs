/*
 * A maze wall that can block passage and can be switched by messages. Its visibility and optional
 * speech line are read from raw data by Deserialize and written back by Serialize. A message with
 * no unit id is read as a door action that hides, shows or flips the wall, and any other message
 * goes to the base handler. Visibility changes and blocked-pass speech are not raised directly.
 * They are queued on the map through CacheOp with a zero duration.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Dynamic;
using Acme.Server.Common.Extend;


namespace Acme.Blocks.Amaze
{
    public class AmazeWall : AmazePart
    {
        /// <summary>
        /// True means the wall blocks. Deserialize defaults it to true when "IsVisi" is absent.
        /// </summary>
        bool mIsVisi;
        string mSay = string.Empty;

        public AmazeWall(AmazeMap map, JObject rawData) : base(map , rawData)
        {
        }

        /// <summary>
        /// 墙是否显示
        /// </summary>
        public bool IsVisi
        {
            get
            {
                return mIsVisi;
            }
        }

        /// <summary>
        /// 如果墙阻挡了角色，角色会的自言自语
        /// </summary>
        public string Say
        {
            get
            {
                return mSay;
            }
        }

        public event Action<AmazeWall> IsVisiChangedEvent;
        private void RaiseIsVisiChangedEvent(object state)
        {
            if (IsVisiChangedEvent != null)
            {
                IsVisiChangedEvent(this);
            }
        }

        public event Action<AmazeWall> SayEvent;
        public void RaiseSayEvent(object state)
        {
            if (SayEvent != null)
            {
                SayEvent(this);
            }
        }

        public override void RcvMsg(AmazeMsg msg)
        {
            // A null or empty UnitId means the message is for the wall itself. Action names other
            // than the three below are ignored.
            if (string.IsNullOrEmpty(msg.UnitId))
            {
                string actionName = msg.Para.GetValue<string>("ActionName" , string.Empty);
                switch(actionName)
                {
                    case "OpenDoor":
                        SetWallVisi(false);
                        break;

                    case "CloseDoor":
                        SetWallVisi(true);
                        break;
                        
                    case "Switch":
                        SetWallVisi(!mIsVisi);
                        break;
                }
            }
            else
            {
                base.RcvMsg(msg);
            }
        }

        /// <summary>
        /// 角色尝试穿过这个墙
        /// </summary>
        /// <returns></returns>
        public virtual bool ReqPass()
        {
            // A visible wall blocks. The speech event is queued only when the wall blocks and
            // there is text to say.
            bool res = !mIsVisi;
            if (!res)
            {
                if (!string.IsNullOrEmpty(mSay))
                {
                    mMap.CacheOp(RaiseSayEvent, CertainAmazeOpDuration.Zero, null);
                }
            }
            return res;
        }

        public void SetWallVisi(bool isVisi)
        {
            // Only a real change updates the field and queues the event, so a repeated OpenDoor on
            // an open wall raises nothing.
            if (mIsVisi != isVisi)
            {
                mIsVisi = isVisi;
                mMap.CacheOp(RaiseIsVisiChangedEvent, CertainAmazeOpDuration.Zero, null);
            }
        }

        public override void Deserialize(JObject rawData)
        {
            base.Deserialize(rawData);
            // Stored as an int: 1 is visible and any other value is hidden. A missing key counts
            // as 1.
            mIsVisi = rawData.GetValue<int>("IsVisi" , 1) == 1;
            mSay = rawData.GetValue<string>("Say", string.Empty);
        }

        public override JObject Serialize()
        {
            JObject rawData = base.Serialize();
            rawData.Add("IsVisi", mIsVisi ? 1 : 0);
            // Say is left out when empty, which Deserialize reads back as empty.
            if (!string.IsNullOrEmpty(mSay))
            {
                rawData.Add("Say", mSay);
            }
            return rawData;
        }

    }
}
