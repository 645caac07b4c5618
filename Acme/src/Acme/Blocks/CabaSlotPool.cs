/*
 * Keeps a card's magic circle slots in a dictionary keyed by slot number. It can be filled from a
 * list of G_CabaData messages, from JSON written by its own Serialize, or one slot at a time
 * through SetCabaSlot. Slots can be looked up by slot number or by circle id.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Acme.Blocks
{
    public class CabaSlotPool : Dictionary<int, CabaSlotEntity>, IJsonValueSerializable
    {
        public CabaSlotPool()
        {
        }

        /// <summary>
        /// If the slot number is already present, the stored instance is updated in place through
        /// Init. References already held to it stay valid. Otherwise the passed object itself is
        /// stored.
        /// </summary>
        public void SetCabaSlot(CabaSlotEntity cabaSlot)
        {
            int slotId = cabaSlot.Id;
            if (this.ContainsKey(slotId))
            {
                this[slotId].Init(cabaSlot);
            }
            else
            {
                this.Add(slotId, cabaSlot);
            }
        }


        /// <summary>
        /// Replaces all contents. Dictionary.Add throws if two messages carry the same SlotId.
        /// </summary>
        public void Init(List<G_CabaData> cabaDataList)
        {
            this.Clear();
            foreach (var cabaData in cabaDataList)
            {
                CabaSlotEntity cSlot = new CabaSlotEntity(cabaData);
                this.Add(cSlot.Id, cSlot);
            }
        }

        public CabaSlotEntity GetSlot(int slotId)
        {
            if (this.ContainsKey(slotId))
            {
                return this[slotId];
            }
            return null;
        }

        /// <summary>
        /// Scans the values and returns the first whose circle id matches, or null if none matches.
        /// If several slots hold the same circle, which one is returned depends on dictionary
        /// enumeration order.
        /// </summary>
        public CabaSlotEntity GetSlotByCabaId(int cabaId)
        {
            foreach (var kvp in this)
            {
                if (kvp.Value.CabaId == cabaId)
                {
                    return kvp.Value;
                }
            }
            return null;
        }

        #region Serialize
        public void Deserialize(JObject rawData)
        {
            this.Clear();

            foreach (var kvp in rawData)
            {
                // Property names are slot numbers written by Serialize. int.Parse throws on a name
                // that is not an integer.
                this.Add(int.Parse(kvp.Key), new CabaSlotEntity(kvp.Value as JObject));
            }
        }

        public JObject Serialize()
        {
            JObject rawData = new JObject();
            foreach (var kvp in this)
            {
                rawData.Add(kvp.Key.ToString(), kvp.Value.Serialize());
            }

            return rawData;
        }
        #endregion
    }
}
