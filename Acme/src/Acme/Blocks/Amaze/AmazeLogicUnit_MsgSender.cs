/*
 * Keeps one message built from the unit's raw data and passes it to mPart.SendMsg when the
 * configured occasion comes up. Only the "OnEnter" occasion is handled, so with any other value
 * the message is never sent.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Dynamic;
using Acme.Server.Common.Extend;


namespace Acme.Blocks.Amaze
{
    public class AmazeLogicUnit_MsgSender : AmazeLogicUnitBase
    {
        AmazeMsg mMsg;
        string mOccation = string.Empty;

        public AmazeLogicUnit_MsgSender(AmazeCell cell, JObject rawData) : base(cell , rawData)
        {
            // The key is spelled "Occation" in the data. A missing key gives an empty string,
            // which matches no occasion.
            mOccation = mRawData.GetValue<string>("Occation" , string.Empty);
            AmazeLoc loc = new AmazeLoc(rawData.GetValue<string>("ToLoc"));
            string unitId = rawData.GetValue<string>("ToUnitId" , string.Empty);
            JObject msgRawData = rawData.GetValue<JObject>("Msg" , null);
            // The message is built once here and the same instance is sent on every entry.
            mMsg = new AmazeMsg(loc , unitId , msgRawData);
        }


        public override void OnEnter(AmazeDirection direction)
        {
            base.OnEnter(direction);
            if (mOccation == "OnEnter")
            {
                mPart.SendMsg(mMsg);
            }
        }
    }
}
