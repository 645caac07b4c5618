using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Server.Common;
using UnityEngine;

namespace Acme.Client.Core
{
    public class HttpUti : Singleton<HttpUti>
    {
        /// <summary>
        /// Builds a URL query "k1=v1&amp;k2=v2", each key and value URL-escaped.
        /// </summary>
        public string JoinParaDict(Dictionary<string, string> para)
        {
            return string.Join("&", para.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)));
        }

        /// <summary>
        /// The same fields as a POST form, for what must stay out of the URL.
        /// </summary>
        public WWWForm ToForm(Dictionary<string, string> para)
        {
            WWWForm form = new WWWForm();
            foreach (var kv in para)
            {
                form.AddField(kv.Key, kv.Value);
            }
            return form;
        }
    }
}
