namespace Acme.Server.Common
{
    /// <summary>
    /// Compares an actual count with Cnt using Pattern: "&gt;=", "&gt;", "&lt;=", "&lt;", "==" or "!=".
    /// </summary>
    public class CntCheckPattern<TId>
    {
        public TId Id { get; set; }

        public int Cnt { get; set; }

        public string Pattern { get; set; }

        public bool Check(int actualCnt)
        {
            switch (Pattern)
            {
                case ">=": return actualCnt >= Cnt;
                case ">": return actualCnt > Cnt;
                case "<=": return actualCnt <= Cnt;
                case "<": return actualCnt < Cnt;
                case "!=": return actualCnt != Cnt;
                default: return actualCnt == Cnt;
            }
        }
    }
}
