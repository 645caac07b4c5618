/*
 * Saves the whole map each time something enters this unit with a real direction. Entering with
 * AmazeDirection.Stop does not save.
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
    public class AmazeLogicUnit_SaveStorage : AmazeLogicUnitBase
    {
        public AmazeLogicUnit_SaveStorage(AmazePart cell, JObject rawData) : base(cell , rawData)
        {
        }

        public override void OnEnter(AmazeDirection direction)
        {
            base.OnEnter(direction);
            if (direction != AmazeDirection.Stop)
            {
                Save();
            }
        }

        private void Save()
        {
            // Reaches the map through mPart, which the base class holds, so this unit keeps no map
            // reference of its own.
            mPart.Map.Save();
        }
    }
}
