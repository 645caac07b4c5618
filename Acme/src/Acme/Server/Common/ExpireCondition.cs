namespace Acme.Server.Common
{
    /// <summary>
    /// A countdown: -1 never expires, DecDuration stops at 0, and 0 means expired.
    /// </summary>
    public class ExpireCondition
    {
        public ExpireCondition(int duration)
        {
            RemainDuration = duration;
        }

        public int RemainDuration { get; set; }

        public string Tag { get; set; }

        public void DecDuration()
        {
            if (RemainDuration > 0)
                RemainDuration--;
        }

        public bool CheckIsExpire()
        {
            return RemainDuration == 0;
        }
    }
}
