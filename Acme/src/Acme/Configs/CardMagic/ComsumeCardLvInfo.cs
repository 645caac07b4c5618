/*
 * Level config for consumable cards. It hides GenId with the same tid + level formula, and GetId
 * recomputes the id from the current fields instead of returning the stored one.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
    public class ComsumeCardLvInfo : CardLvBaseInfo
    {
        public ComsumeCardLvInfo()
            : base()
        {
        }

        /// <summary>
        /// Same result as CardLvBaseInfo.GenId: tid 100 at level 3 gives 103.
        /// </summary>
        public new static int GenId(int tid, int level)
        {
            return tid + level;
        }

        /// <summary>
        /// Recomputed on every call from mCardItemTid and Level, which Deserialize in the base
        /// class sets.
        /// </summary>
        public override int GetId()
        {
            return GenId(this.mCardItemTid, this.Level);
        }

        public override void Deserialize(JObject rawData)
        {
            base.Deserialize(rawData);
        }
    }
}
