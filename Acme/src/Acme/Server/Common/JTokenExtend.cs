/*
 * Provides JToken readers that treat a missing key and a JSON null the same way. The out overload
 * does the lookup and the other two build on it.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Server.Common.Extend
{
    /// <summary>
    /// Tolerant readers: a missing key or a JSON null gives the default.
    /// </summary>
    public static class JTokenExtend
    {
        public static T GetValue<T>(this JToken t, string key)
        {
            return t.GetValue<T>(key, default(T));
        }

        public static T GetValue<T>(this JToken t, string key, T def)
        {
            T val;
            return t.GetValue<T>(key, out val) ? val : def;
        }

        public static bool GetValue<T>(this JToken t, string key, out T val)
        {
            // Indexes by string key, so t is expected to be a JObject. A missing key yields null
            // and is handled below.
            JToken token = t[key];
            if (token == null || token.Type == JTokenType.Null)
            {
                val = default(T);
                return false;
            }
            // Value<T> converts the token, so a token that cannot become T throws instead of
            // returning false. For example, "abc" read as int fails.
            val = token.Value<T>();
            return true;
        }
    }
}
