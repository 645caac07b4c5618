/*
 * A passive character effect that does nothing on Run and only manages its own lifetime. When it
 * is added, its remaining time is set from the Val_Duration parameter, converted from seconds.
 * When it is applied again, that time can only grow. No ROUND tag is set, so it counts down on
 * time through DecDuration.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using Acme.Server.Common.Extend;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    /// <summary>
    /// 沉默：攻击方技能无效
    /// </summary>
    public class ChaBuf_ChenMo : ChaPassitiveCabalaBase
    {
        public ChaBuf_ChenMo(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {

        }

        public static int ID
        {
            get
            {
                return 3000018;
            }
        }

        public override void OnAddToCha()
        {
            base.OnAddToCha();
            //设置状态持续时间
            CabaValOrgExObj speedTimeVal = this.CabalaRef.GetPara("Val_Duration");
            // The converted speed time is cast to int, which drops any fraction before it becomes
            // the remaining duration.
            SetRemainExpireDuration(
                (int)ChaCabala_Speed.GetSpeedTimeFromSeconds(speedTimeVal.GetTotalVal()));
        }


        public override void Overlay(CabalaRefData refInfo, string srcTag)
        {
            base.Overlay(refInfo, srcTag);

            //重算状态持续时间
            CabaValOrgExObj speedTimeVal = refInfo.GetPara("Val_Duration");
            // Reads the duration from the incoming refInfo, so the stored parameters stay
            // unchanged. The remaining time is only ever extended.
            int speedVal = (int)ChaCabala_Speed.GetSpeedTimeFromSeconds(speedTimeVal.GetTotalVal());

            // This compares against the current remaining value, so 5 left and 3 incoming keeps 5,
            // while 5 left and 8 incoming sets 8.
            SetRemainExpireDurationIfLarger(speedVal);
        }
    }
}
