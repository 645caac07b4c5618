using System;

namespace Acme.Server.Common.Enc
{
    public static class DESEnc
    {
        /// <summary>
        /// Not a working decoder: configs ship as plain JSON, and the key and IV in CfgRepo are
        /// placeholders.
        /// </summary>
        public static void Decrypt(string cipherText, string key, string iv, out string plain)
        {
            throw new NotSupportedException("Encrypted config content is not supported; ship the table as plain JSON starting with '['.");
        }
    }
}
