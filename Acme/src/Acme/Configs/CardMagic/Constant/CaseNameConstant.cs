namespace Acme.Configs.CardMagic.Constant
{
    /// <summary>
    /// Card case (deck) names, as the server names them.
    /// </summary>
    public static class CaseNameConstant
    {
        public const string Main = "Main";
        public const string KK = "KK";
        public const string JJ = "JJ";
        public const string EVERank_Att = "EVERank_Att";
        public const string EVERank_Def = "EVERank_Def";
        public const string Hook = "Hook";
    }

    /// <summary>
    /// Keys of an item's extend data (JSON).
    /// </summary>
    public static class ExtendDataKey
    {
        public const string Level = "Level";
    }
}
