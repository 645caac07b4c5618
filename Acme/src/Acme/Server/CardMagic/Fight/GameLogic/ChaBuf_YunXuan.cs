/*
 * Passive buff whose only action on attach is to set its expiry to the rounds in Val_Round, with
 * any fraction truncated.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ChaBuf_YunXuan : ChaPassitiveCabalaBase
    {
        public ChaBuf_YunXuan(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }
        public static int ID { get { return 3000012; } }

        public override void OnAddToCha()
        {
            base.OnAddToCha();
            CabaValOrgExObj valObj = CabalaRef.GetPara("Val_Round");
            SetRemainExpireRound((int)valObj.GetTotalVal());
        }
    }
}
