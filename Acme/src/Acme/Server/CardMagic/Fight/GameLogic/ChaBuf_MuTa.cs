/*
 * Passive buff that raises the character's max HP by VarPer_MaxHp percent of its current max HP
 * when attached. It also offers two helpers that scale a heal amount by VarPer_Cure and
 * VarPer_BeCure respectively.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_MuTa : ChaPassitiveCabalaBase
    {
        public ChaBuf_MuTa(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }
        public static int ID { get { return 3000035; } }
        public override void OnAddToCha()
        {
            base.OnAddToCha();
            float per = GetTotalVal("VarPer_MaxHp");
            int newVal = (int)(Cha.MaxHp * per / 100);
            Cha.AddMaxHp(newVal);
        }

        public int GetVal_Cure(int hp)
        {
            float per = GetTotalVal("VarPer_Cure");
            // Example: hp 40 with a percentage of 25 adds 10 and returns 50; fractional bonuses
            // are truncated.
            int newVal = (int)(hp * (per / 100f));
            return hp + newVal;
        }

        public int GetVal_BeCure(int hp)
        {
            float per = GetTotalVal("VarPer_BeCure");
            int newVal = (int)(hp * (per / 100f));
            return hp + newVal;
        }
    }
}
