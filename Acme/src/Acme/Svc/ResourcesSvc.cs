/*
 * Loads config data, sprites and colors for the client. Config data is read from files in an
 * update directory under persistentDataPath before falling back to assets built into Resources.
 * Update packages are unzipped into that directory one entry at a time. A JSON manifest there
 * records the update's version code and file list, and GetLocalUpdVersionCode compares it with the
 * package version, wiping the directory when the manifest is older. Sprite getters build a
 * Resources path from a folder prefix and a name, then share one cache in GetImg.
 */
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using Acme.Configs.CardMagic;
using System.Globalization;

namespace Acme.Svc
{
    public class ResourcesSvc : SvcBase<ResourcesSvc>
    {
        /// <summary>
        /// The cache is keyed by the path after a leading '/' is stripped. Only sprites that loaded
        /// are stored, so a missing sprite is looked up again on every call.
        /// </summary>
        Dictionary<string, Sprite> mPathSpriteDict = new Dictionary<string, Sprite>();

        public Color TransparencyColor = new Color(0f, 0f, 0f, 0f);

        public string UpdDir
        {
            // Gives <persistentDataPath>/Resources. Paths under it are joined with '/', which
            // WriteUpdFile relies on when it cuts off the directory part.
            get { return string.Format("{0}/Resources", Application.persistentDataPath); }
        }

        public string GetUpdPath(string path)
        {
            return UpdDir + "/" + path;
        }

        /// <summary>
        /// cfgName不要加.bytes后缀
        /// </summary>
        public byte[] GetCfg(string cfgName)
        {
            string path = string.Format("CfgJson/{0}", cfgName);
            return GetFileData(path);
        }

        public byte[] GetFileData(string path)
        {
            if (path.EndsWith(".bytes"))
            {
                // Dropping a trailing .bytes lets callers pass either form: "CfgJson/Card.bytes"
                // and "CfgJson/Card" both become "CfgJson/Card", the name without extension that
                // Resources.Load expects.
                path = path.Substring(0, path.Length - 6);
            }

            string fullPath = GetUpdPath(path) + ".bytes";
            // An updated copy such as <UpdDir>/CfgJson/Card.bytes is used in place of the built-in
            // asset.
            if (File.Exists(fullPath))
            {
                return File.ReadAllBytes(fullPath);
            }
            // If no TextAsset exists at the path, Load returns null and reading .bytes throws.
            return Resources.Load<TextAsset>(path).bytes;
        }

        /// <summary>
        /// 获取本地第三方资源版本
        /// </summary>
        public int GetLocalUpdVersionCode(int pkgVersion)
        {
            int version = pkgVersion;
            UpdManifest manifest = ReadManifest();
            // Example with pkgVersion 12: no manifest, or a manifest at 10, clears the directory
            // and returns 12. A manifest at 12 or 15 is kept and its version is returned.
            if (null == manifest || manifest.VersionCode < pkgVersion)
            {
                ClearUpdDir();
                return version;
            }
            else
            {
                version = manifest.VersionCode;
            }

            return version;
        }
        /// <summary>
        /// 清空更新目录
        /// </summary>
        void ClearUpdDir()
        {
            // Empties the directory but keeps the directory itself. The manifest file is deleted
            // as well, so a later ReadManifest returns null.
            DirectoryInfo dir = new DirectoryInfo(UpdDir);
            if (dir.Exists)
            {
                DirectoryInfo[] dirArr = dir.GetDirectories();
                for (int i = 0, max = dirArr.Length; i < max; i++)
                {
                    dirArr[i].Delete(true);
                }
                FileInfo[] fileArr = dir.GetFiles();
                for (int i = 0, max = fileArr.Length; i < max; i++)
                {
                    fileArr[i].Delete();
                }
            }
        }
        /// <summary>
        /// 解压并写入文件
        /// </summary>
        public void WriteUpdFile(ZipEntry zip, ZipInputStream zipInStream)
        {
            // Directory entries are skipped, because folders are created below from each file's
            // own path.
            if (string.IsNullOrEmpty(zip.Name)) { return; }
            if (zip.IsDirectory) { return; }

            string fileFullPath = GetUpdPath(zip.Name);
            // Entries whose resolved path lands outside UpdDir, such as a name with ../ segments,
            // are skipped without writing anything.
            if (!IsInUpdDir(fileFullPath)) { return; }
            Debug.Log("解压并写入文件：" + fileFullPath + " ++++");
            // Cuts at the last '/', which GetUpdPath always inserts, so this gives the file's
            // parent folder.
            string filDir = fileFullPath.Substring(0, fileFullPath.LastIndexOf('/'));
            if (!Directory.Exists(filDir))
            {
                Directory.CreateDirectory(filDir);
            }

            // FileMode.Create overwrites an existing file with the same name.
            using (FileStream fs = new FileStream(fileFullPath, FileMode.Create))
            {
                int size = 2048;
                byte[] buffer = new byte[2048];
                // Reads the current entry of zipInStream until Read returns 0. The caller must
                // already have moved the stream onto this entry.
                while ((size = zipInStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    fs.Write(buffer, 0, size);
                }
                fs.Flush();
            }
        }

        bool IsInUpdDir(string path)
        {
            // The trailing separator stops sibling folders that share the prefix from matching:
            // with UpdDir at .../Resources, a path in .../ResourcesOld does not start with
            // .../Resources/.
            string baseDir = Path.GetFullPath(UpdDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(baseDir, StringComparison.Ordinal);
        }

        public UpdManifest ReadManifest()
        {
            UpdManifest manifest = null;

            string path = GetUpdPath("manifest");
            if (!File.Exists(path))
            {
                return manifest;
            }

            manifest = new UpdManifest();

            // The manifest is UTF-8 JSON of the form {"VersionCode":n,"Files":[...]}, the same
            // shape WriteManifest produces.
            string jsonStr = System.Text.Encoding.UTF8.GetString(File.ReadAllBytes(path));
            JObject upd = JsonConvert.DeserializeObject<JObject>(jsonStr);
            manifest.Deserialize(upd);

            return manifest;
        }

        public void WriteManifest(UpdManifest newManifeset)
        {
            string path = GetUpdPath("manifest");

            // Formatting.None writes compact JSON, and FileMode.Create replaces the previous
            // manifest.
            string jsonStr = JsonConvert.SerializeObject(newManifeset.Serialize(), Formatting.None);
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                byte[] arr = System.Text.Encoding.UTF8.GetBytes(jsonStr);
                fs.Write(arr, 0, arr.Length);
                fs.Flush();
            }
        }

        public Sprite GetImg(string fullpath)
        {
            Sprite retData = null;

            //开始的'/'影响文件加载，先去掉
            if (fullpath.StartsWith("/"))
            {
                fullpath = fullpath.Substring(1);
            }

            if (mPathSpriteDict.ContainsKey(fullpath))
            {
                retData = mPathSpriteDict[fullpath];
            }
            else
            {
                retData = Resources.Load<Sprite>(fullpath);
                if (null != retData)
                {
                    mPathSpriteDict.Add(fullpath, retData);
                }
            }
            return retData;
        }

        public Sprite GetImg_PlayerHead(int headId)
        {
            // {0:00} pads the id to at least two digits: 7 gives PlayerHead/hd_07, and 123 gives
            // hd_123.
            string folder = string.Format("PlayerHead/hd_{0:00}", headId);
            return GetImg(folder);
        }

        public Sprite GetImg_Card(CardItemInfo cardInfo)
        {
            return GetImg_Card(cardInfo.Icon);
        }

        public Sprite GetImg_CardPic(CardItemInfo cardInfo)
        {
            return GetImg("CardPic/" + cardInfo.Icon);
        }

        public Sprite GetImg_Card(string subpath)
        {
            return GetImg("Card/" + subpath);
        }

        public Sprite GetImg_CardBg(CardItemInfo cardInfo)
        {
            // The enum's numeric value becomes the file suffix, so a race with value 2 maps to
            // Misc/card_bg_2. The other card image getters below follow the same pattern.
            return GetImg_Misc("card_bg_" + (int)cardInfo.Race);
        }

        public Sprite GetImg_CardFrame(CardItemInfo cardInfo)
        {
            return GetImg_Misc("card_frame_" + (int)cardInfo.Race);
        }

        public Sprite GetImg_Quality(CardItemInfo cardInfo)
        {
            return GetImg_Misc("card_quality_" + (int)cardInfo.Quality);
        }
        public Sprite GetImg_CardQualityFrame(EQuality quality)
        {
            return GetImg_Misc("card_quality_frame_" + (int)quality);
        }

        public Sprite GetImg_ItemQuality(EQuality quality)
        {
            return GetImg_Misc("bg_item_quality_" + (int)quality);
        }

        public Sprite GetImg_CardRace(CardItemInfo cardInfo)
        {
            return GetImg_Misc("card_race_" + (int)cardInfo.Race);
        }

        public Sprite GetImg_Misc(string subpath)
        {
            return GetImg("Misc/" + subpath);
        }

        public Sprite GetImg_Rune(RuneItemInfo runeInfo)
        {
            return GetImg_Rune(runeInfo.Icon);
        }
        public Sprite GetImg_Rune(string subpath)
        {
            // A leading '/' skips the Cabala/ prefix, and GetImg then strips the slash.
            // "/Icons/r1" loads Icons/r1, while "r1" loads Cabala/r1.
            if (!subpath.StartsWith("/")) {
                subpath = "Cabala/" + subpath;
            }

            return GetImg(subpath);
        }

        public Color GetColorByQuality(EQuality quality)
        {
            Color color = UnityEngine.Color.white;

            // The strings are RRGGBBAA for HexToColor. Any quality without a case here gives
            // opaque white.
            switch (quality)
            {
                case EQuality.Green:
                   color = this.HexToColor("205E20C4");
                    break;
               case EQuality.Blue:
                    color = this.HexToColor("022B7DC4");
                    break;
               case EQuality.Orange:
                    color = this.HexToColor("550F89C4");
                    break;
               case EQuality.Red:
                    color = this.HexToColor("74111FC4");
                    break;
               case EQuality.Silver:
                    color = this.HexToColor("929FA1C4");
                    break;
               default:
                    color = new Color(1, 1, 1);
                    break;
            }

            return color;
        }

        public Sprite GetImg_ItemIcon(string subpath)
        {
            string path = string.Empty;

            // Same leading-slash rule as GetImg_Rune, except the slash is removed here rather than
            // in GetImg.
            if (!subpath.StartsWith("/"))
                path = "Icon_Item/" + subpath;
            else
                path = subpath.Substring(1);

            return GetImg(path);
        }

        public Sprite GetImg_Face(string faceId)
        {
            string subpath = "Faces/face_" + faceId;

            return GetImg(subpath);
        }

        public Sprite GetImg_CabalaIcon(string subpath)
        {
            string path = "Cabala/" + subpath;

            return GetImg(path);
        }

        public Sprite GetImg_RaceIcon(RaceInfo raceInfo)
        {
            return GetImg(raceInfo.Icon);
        }

        public Sprite GetImg_CardPropBg(string propName)
        {
            string subpath = string.Empty;
            // Matching ignores case, so "HP" and "hp" both pick Card_HpBg. Any other name falls to
            // the default background.
            switch (propName.ToLower())
            {
                case "hp":
                    subpath = "Card_HpBg";
                    break;
                case "armor":
                    subpath = "Card_ArmorBg";
                    break;
                default:
                    subpath = "Card_CirleBg";
                    break;
            }

            return GetImg(string.Format("UITexture/Card/{0}",subpath));
        }

        public Sprite GetImg_Arena(ArenaLvInfo info)
        {
            string path = "ArenaArea/"+info.Icon;

            return GetImg(path);
        }

        public Sprite GetImg_Amaze(string subpath)
        {
            string path = "Amaze/"+subpath;

            return GetImg(path);
        }

        public Color GetColor(int r,int g,int b,int a = 255)
        {
            float one = 255f;
            // Maps channels from 0–255 to 0–1, with alpha defaulting to 255 (fully opaque).
            // GetColor(128, 0, 0) gives r ≈ 0.502.
            return new Color(r / one, g / one, b / one,a / one);
        }

        public Color HexToColor(string hex)
        {
            // Expects exactly eight hex digits, RRGGBBAA, with no '#': "FF000080" gives (1, 0, 0,
            // ≈0.502). Fewer than eight characters makes Substring throw, and a non-hex character
            // makes byte.Parse throw.
            byte br = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
            byte bg = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
            byte bb = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
            byte ba = byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber);
            float r = br / 255f;
            float g = bg / 255f;
            float b = bb / 255f;
            float a = ba / 255f;
            return new Color(r, g, b, a);
        }

        public string ColorToHex(Color color)
        {
            // The inverse of HexToColor for components in 0–1. Alpha 0.5 gives 127.5, which
            // RoundToInt rounds to the even 128, so (1, 0, 0, 0.5) becomes "FF000080". X2 only
            // sets a minimum width, so a component above 1 yields more than two digits.
            int r = Mathf.RoundToInt(color.r * 255f);
            int g = Mathf.RoundToInt(color.g * 255f);
            int b = Mathf.RoundToInt(color.b * 255f);
            int a = Mathf.RoundToInt(color.a * 255f);
            string hex = string.Format( "{0:X2}{1:X2}{2:X2}{3:X2}",r,g,b,a);
            return hex;
        }

        /// <summary>
        /// The in-memory form of the update manifest file. Serialize and Deserialize both use the
        /// keys VersionCode and Files.
        /// </summary>
        public class UpdManifest
        {
            public int VersionCode;
            public List<string> FileNames = new List<string>();

            public void Deserialize(JObject rawData)
            {
                this.VersionCode = rawData["VersionCode"].Value<int>();
                // Cleared first so that reusing an instance replaces the file list instead of
                // appending to it.
                this.FileNames.Clear();
                foreach (JToken item in rawData["Files"].Value<JArray>())
                {
                    this.FileNames.Add(item.Value<string>());
                }
            }

            public JObject Serialize()
            {
                JObject rawData = new JObject();
                rawData.Add("VersionCode", this.VersionCode);
                JArray arr = new JArray();
                foreach (string item in FileNames)
                {
                    arr.Add(item);
                }

                rawData.Add("Files", arr);

                return rawData;
            }
        }
    }
}
