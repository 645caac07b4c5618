/*
 * Passive buff that, when attached, adds a speed bonus to the character's speed cabala equal to
 * (100 - VarPer) percent of that cabala's current total speed.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_FengTa : ChaPassitiveCabalaBase
    {
        public ChaBuf_FengTa(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }
        public static int ID { get { return 3000034; } }
        public override void OnAddToCha()
        {
            base.OnAddToCha();
            CabaValOrgExObj speedVal = Cha.SpeedCabala.CabalaRef.GetPara("Val");
            if (speedVal != null)
            {
                float speed = speedVal.GetTotalVal();
                // Only a positive speed gets a bonus. Example: speed 10 and VarPer 30 give an
                // extra of 10 * 0.7 = 7, stored with the character's Id as its source key.
                if (speed > 0f)
                {
                    float per = GetTotalVal("VarPer");
                    CabaExSrcVal extra = new CabaExSrcVal
                    {
                        Src = Cha.Id.ToString(),
                        Val = speed * ((100f - per) / 100f)
                    };
                    speedVal.SetEx(extra.Src, extra);
                }
            }
        }
    }
}
