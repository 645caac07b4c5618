namespace Acme.Server.Common.Err
{
    public static class ErrInfo
    {
        /// <summary>
        /// Success is 0 or a code whose category nibble ((code &gt;&gt; 16) &amp; 0xF) is 0, as
        /// GameErrCode.Item_Succ_Sell (0x01000001) is; every error code has 1 there.
        /// </summary>
        public static bool CheckIsSucc(this int errCode)
        {
            return errCode == 0 || ((errCode >> 16) & 0xF) == 0;
        }
    }
}
