using System;
using System.Globalization;

namespace Acme.Server.Common.Extend
{
    public static class StringExtend
    {
        /// <summary>
        /// Accepts "0x…" hex (the form ids are written in) and plain decimal.
        /// </summary>
        public static int ParseToInt32(this string s)
        {
            s = s.Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return int.Parse(s.Substring(2), NumberStyles.HexNumber);
            return int.Parse(s);
        }

        /// <summary>
        /// Converts s to the type named by lowerTypeName and boxes that exact type, so a plain
        /// unboxing cast gets it back.
        /// </summary>
        public static object ParseToT(this string s, string lowerTypeName)
        {
            switch (lowerTypeName)
            {
                case "int": case "int32": return s.ParseToInt32();
                case "long": case "int64": return long.Parse(s, CultureInfo.InvariantCulture);
                case "float": case "single": return float.Parse(s, CultureInfo.InvariantCulture);
                case "double": return double.Parse(s, CultureInfo.InvariantCulture);
                case "bool": case "boolean": return bool.Parse(s);
                case "string": return s;
                default: throw new NotSupportedException("ValTypeName " + lowerTypeName);
            }
        }

        public static string TrimStr(this string s)
        {
            return s == null ? null : s.Trim();
        }
    }
}
