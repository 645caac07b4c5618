/*
 * Three static tables of fixed item ids. CertainItemTid builds each id from a string with
 * ParseToInt32. CertainItemEid exposes the same names as long values, and each one forwards to the
 * matching CertainItemTid property, so every eid here is numerically equal to its tid.
 * CertainAchItemTid holds its achievement ids as plain int literals, so no parsing happens there.
 */
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
    /// <summary>
    /// Every getter calls ParseToInt32 each time it is read, and nothing is cached. Code that reads
    /// one of these inside a loop can copy it into a local first. These are properties, not const
    /// fields, so they can't be used as switch case labels.
    /// </summary>
    public static class CertainItemTid
    {
        public static int Exp
        {
            // Every property below follows this pattern; only the text passed to ParseToInt32
            // differs.
            get { return "0x01000001".ParseToInt32(); }
        }

        public static int Currency
        {
            get { return "0x01000003".ParseToInt32(); }
        }

        public static int Coin
        {
            get { return "0x01000004".ParseToInt32(); }
        }

        public static int VipPoint
        {
            get { return "0x01000005".ParseToInt32(); }
        }

        public static int AccPoint
        {
            get { return "0x01000006".ParseToInt32(); }
        }

        public static int Checkin
        {
            get { return "0x01000007".ParseToInt32(); }
        }

        public static int MonsterFrag
        {
            get { return "0x01000011".ParseToInt32(); }
        }

        public static int ComsumeFrag
        {
            get { return "0x01000012".ParseToInt32(); }
        }

        public static int Cup
        {
            get { return "0x01000017".ParseToInt32(); }
        }

        public static int NickNameCard
        {
            get { return "0x01000018".ParseToInt32(); }
        }

        public static int KKRegisterTicket
        {
            get { return "0x01000019".ParseToInt32(); }
        }

        public static int KKTicket
        {
            get { return "0x01000020".ParseToInt32(); }
        }

        public static int FoodTicket
        {
            get { return "0x01000021".ParseToInt32(); }
        }

        public static int CabalaStorn
        {
            get { return "0x01000022".ParseToInt32(); }
        }

        public static int TavernTicket
        {
            get { return "0x01000023".ParseToInt32(); }
        }

        public static int EVERankTicket
        {
            get { return "0x01000024".ParseToInt32(); }
        }

        public static int JiJianCaiLiao
        {
            get { return "0x01000025".ParseToInt32(); }
        }

        public static int Heart
        {
            get { return "0x01000026".ParseToInt32(); }
        }

        public static int CardLotteryTicket_Low
        {
            get { return "0x01000027".ParseToInt32(); }
        }

        public static int CardLotteryTicket_High
        {
            get { return "0x01000028".ParseToInt32(); }
        }

        public static int EVE_LongWin_Cnt
        {
            get { return "0x01000029".ParseToInt32(); }
        }

        public static int PVP_LongWin_Cnt
        {
            get { return "0x01000030".ParseToInt32(); }
        }

        /// <summary>
        /// Last entry of the table. CertainItemEid.KingCard forwards here, although that table
        /// places it before the two LongWin counts.
        /// </summary>
        public static int KingCard
        {
            get { return "0x02000100".ParseToInt32(); }
        }
    }

    /// <summary>
    /// Each value is the matching tid implicitly widened from int to long. It therefore stays
    /// within int range and keeps the sign of the parsed value, and it re-runs the string parse on
    /// every read.
    /// </summary>
    public static class CertainItemEid
    {
        /// <summary>
        /// The pattern for every member of this class: read the CertainItemTid property of the same
        /// name and return it as long.
        /// </summary>
        public static long Exp
        {
            get { return CertainItemTid.Exp; }
        }

        public static long Currency
        {
            get { return CertainItemTid.Currency; }
        }

        public static long Coin
        {
            get { return CertainItemTid.Coin; }
        }

        public static long VipPoint
        {
            get { return CertainItemTid.VipPoint; }
        }

        public static long AccPoint
        {
            get { return CertainItemTid.AccPoint; }
        }

        public static long Checkin
        {
            get { return CertainItemTid.Checkin; }
        }

        public static long MonsterFrag
        {
            get { return CertainItemTid.MonsterFrag; }
        }

        public static long ComsumeFrag
        {
            get { return CertainItemTid.ComsumeFrag; }
        }

        public static long Cup
        {
            get { return CertainItemTid.Cup; }
        }

        public static long NickNameCard
        {
            get { return CertainItemTid.NickNameCard; }
        }

        public static long KKRegisterTicket
        {
            get { return CertainItemTid.KKRegisterTicket; }
        }

        public static long KKTicket
        {
            get { return CertainItemTid.KKTicket; }
        }

        public static long FoodTicket
        {
            get { return CertainItemTid.FoodTicket; }
        }

        public static long CabalaStorn
        {
            get { return CertainItemTid.CabalaStorn; }
        }

        public static long TavernTicket
        {
            get { return CertainItemTid.TavernTicket; }
        }

        public static long EVERankTicket
        {
            get { return CertainItemTid.EVERankTicket; }
        }

        public static long JiJianCaiLiao
        {
            get { return CertainItemTid.JiJianCaiLiao; }
        }

        public static long Heart
        {
            get { return CertainItemTid.Heart; }
        }

        public static long CardLotteryTicket_Low
        {
            get { return CertainItemTid.CardLotteryTicket_Low; }
        }

        public static long CardLotteryTicket_High
        {
            get { return CertainItemTid.CardLotteryTicket_High; }
        }

        public static long KingCard
        {
            get { return CertainItemTid.KingCard; }
        }

        /// <summary>
        /// Listed after KingCard here, although CertainItemTid declares it before; the order of
        /// declaration has no effect on the values.
        /// </summary>
        public static long EVE_LongWin_Cnt
        {
            get { return CertainItemTid.EVE_LongWin_Cnt; }
        }

        public static long PVP_LongWin_Cnt
        {
            get { return CertainItemTid.PVP_LongWin_Cnt; }
        }
    }

    /// <summary>
    /// Ids written as hexadecimal int literals, so each getter returns a constant with no parsing.
    /// Like the other tables they are properties, not const fields.
    /// </summary>
    public static class CertainAchItemTid
    {
        /// <summary>
        /// The identifier is used as it stands by callers; renaming it changes every reference.
        /// </summary>
        public static int 总场数
        {
            get { return 0x09000001; }
        }

        public static int 胜场数
        {
            get { return 0x09000002; }
        }

        public static int 挑战赛总场
        {
            get { return 0x09000003; }
        }

        public static int 挑战赛胜场
        {
            get { return 0x09000004; }
        }

        public static int 挑战赛月度总场
        {
            get { return 0x09000005; }
        }

        public static int 挑战赛月度胜场
        {
            get { return 0x09000006; }
        }

        public static int 挑战赛月度连胜积分
        {
            get { return 0x09000007; }
        }

        public static int 每日胜场
        {
            get { return 0x09000008; }
        }

        public static int 昨日胜场
        {
            get { return 0x09000009; }
        }

        /// <summary>
        /// A hex literal, so this is 0x09000009 + 7; the values in between are not used by this
        /// table.
        /// </summary>
        public static int EVE_Score
        {
            get { return 0x09000010; }
        }
    }
}
