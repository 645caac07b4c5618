/*
 * Persists maze maps as JSON text keyed by map id. SaveAmazeMap writes the map's serialized
 * JObject through LocalSvc. ReadAmazeMap prefers that local file and falls back to bundled
 * resource data under the same relative path, then builds an AmazeMap from the parsed JSON.
 * DeleteAmazeStorage removes only the local copy, so a later read can fall back to the bundled
 * version.
 */
using Acme.Blocks.Amaze;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text;
using UnityEngine;

namespace Acme.Svc
{
    public class AmazeSvc : SvcBase<AmazeSvc>
    {
        public AmazeSvc()
        {
        }

        public void SaveAmazeMap(AmazeMap map)
        {
            string fileName = GetFileName(map.MapId);
            JObject jsonData = map.Serialize();
            string str = jsonData.ToString();
            Singleton<LocalSvc>.Instance.SaveFile(fileName, str);
        }

        public AmazeMap ReadAmazeMap(string mapId)
        {
            string fileName = GetFileName(mapId);
            string str = Singleton<LocalSvc>.Instance.ReadFile(fileName);
            // Empty local content counts as missing, the same as no file, and triggers the
            // resource fallback.
            if (string.IsNullOrEmpty(str))
            {
                byte[] data = Singleton<ResourcesSvc>.Instance.GetFileData(fileName);
                if (data != null && data.Length > 0)
                {
                    str = System.Text.Encoding.UTF8.GetString(data);
                }
            }

            JObject jsonData = JsonConvert.DeserializeObject<JObject>(str);
            AmazeMap map = new AmazeMap(jsonData);
            return map;
        }

        public void DeleteAmazeStorage(string mapId)
        {
            string fileName = GetFileName(mapId);
            Singleton<LocalSvc>.Instance.DeleteFile(fileName);
        }

        private string GetFileName(string mapId)
        {
            // The same relative path serves both local storage and bundled resources; mapId "m1"
            // becomes "AmazeMap/m1.bytes".
            return string.Format("AmazeMap/{0}.bytes", mapId);
        }
    }

}
