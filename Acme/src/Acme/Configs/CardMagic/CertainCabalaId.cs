/*
 * Fixed ids for the seven base entries, all above 1000000, so CabalaInfo classifies them as Buff.
 * The static constructor builds BaseCabaIdList once, in declaration order, and the property hands
 * out that same shared list.
 */
using System.Collections.Generic;

namespace Acme.Configs.CardMagic
{
public static class CertainCabalaId
{
    private static List<int> mBaseCabaIdList;
    public static int Sword { get { return 1000001; } }
    public static int Bow { get { return 1000002; } }
    public static int Magic { get { return 1000003; } }
    public static int Rd { get { return 1000004; } }
    public static int Speed { get { return 1000005; } }
    public static int PhyDef { get { return 1000006; } }
    public static int MagicDef { get { return 1000007; } }
    public static List<int> BaseCabaIdList { get { return mBaseCabaIdList; } }

    static CertainCabalaId()
    {
        List<int> temp = new List<int>();
        temp.Add(Sword);
        temp.Add(Bow);
        temp.Add(Magic);
        temp.Add(Rd);
        temp.Add(Speed);
        temp.Add(PhyDef);
        temp.Add(MagicDef);
        mBaseCabaIdList = temp;
    }
}
}
