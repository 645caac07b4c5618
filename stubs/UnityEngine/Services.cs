// Stand-in for the Unity engine: the static services the game calls (Application, Screen, Input,
// Debug, PlayerPrefs, Resources, WWW), the asset types, attributes and enums.
// - Debug writes to standard error, so standard output stays free for the host's screen.
// - Application.persistentDataPath is ACME_DATA_DIR, default ./PersistentData under the working
//   folder; PlayerPrefs are kept there in PlayerPrefs.json, written on every change.
// - Resources.Load<TextAsset>(path) reads <output folder>/Resources/<path>.bytes, .txt or .json;
//   any other asset (Sprite, AudioClip, Material) is a blank placeholder named after the path.
// - WWW is an HTTP GET, or a POST of its WWWForm's fields. Screen is 640 x 1136; Input reports no mouse.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace UnityEngine {
    public static class Application {
        public static string persistentDataPath {
            get {
                var path = Environment.GetEnvironmentVariable("ACME_DATA_DIR");
                path = Path.GetFullPath(string.IsNullOrEmpty(path) ? "PersistentData" : path);
                Directory.CreateDirectory(path);
                return path;
            }
        }
        /// <summary>
        /// Only Chinese or English comes back here, whatever the UI culture; Unity reports the
        /// device's own language from a much larger enum.
        /// </summary>
        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh" ? SystemLanguage.Chinese : SystemLanguage.English;
        /// <summary>
        /// Quit only sets a flag on Engine here and returns, unlike Unity, which ends the player.
        /// </summary>
        public static void Quit() => Engine.QuitRequested = true;
    }

    public static class Screen {
        public static int width => 640;
        public static int height => 1136;
    }

    public static class Input {
        public static Vector3 mousePosition => Vector3.zero;
        public static bool GetMouseButton(int button) => false;
        public static bool GetMouseButtonDown(int button) => false;
    }

    public static class Debug {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }

    public static class PlayerPrefs {
        static Dictionary<string, object> sPrefs;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
        static Dictionary<string, object> Prefs => sPrefs ??= File.Exists(FilePath)
            ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath))
            : new Dictionary<string, object>();

        public static string GetString(string key, string defaultValue = "") => Prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out var v) && !(v is string) ? Convert.ToInt32(v) : defaultValue;
        public static void SetString(string key, string value) { Prefs[key] = value; Save(); }
        public static void SetInt(string key, int value) { Prefs[key] = value; Save(); }
        public static void DeleteKey(string key) { Prefs.Remove(key); Save(); }
        public static void Save() => File.WriteAllText(FilePath, JsonConvert.SerializeObject(Prefs));
    }

    public static class Resources {
        public static T Load<T>(string path) where T : Object {
            if (typeof(T) == typeof(TextAsset)) {
                foreach (var ext in new[] { ".bytes", ".txt", ".json" }) {
                    var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
                    if (File.Exists(file)) return (T)(Object)new TextAsset { bytes = File.ReadAllBytes(file), name = Path.GetFileName(path) };
                }
                return null;
            }
            // Prefabs and components always load as null here, where Unity returns the object
            // stored at that path.
            if (typeof(Component).IsAssignableFrom(typeof(T)) || typeof(T) == typeof(GameObject)) return null;
            // A placeholder is made even when nothing exists at the path, where Unity would give
            // null.
            var asset = (T)Activator.CreateInstance(typeof(T), true);
            asset.name = Path.GetFileName(path);
            return asset;
        }
    }

    public class WWW {
        static readonly HttpClient sClient = new HttpClient();
        readonly Task mTask;
        byte[] mBytes;
        string mError;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form) {
            this.url = url;
            mTask = Get(form);
        }

        async Task Get(WWWForm form) {
            try {
                using var response = form == null ? await sClient.GetAsync(url) : await sClient.PostAsync(url, new FormUrlEncodedContent(form.Fields));
                mBytes = await response.Content.ReadAsByteArrayAsync();
                if (!response.IsSuccessStatusCode) mError = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e) {
                mError = e.Message;
            }
        }

        public string url { get; }
        public bool isDone => mTask.IsCompleted;
        /// <summary>
        /// Progress jumps from 0 to 1 here; Unity reports the fraction downloaded so far.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
        public string error => isDone ? mError : null;
        public byte[] bytes => isDone && mBytes != null ? mBytes : new byte[0];
        public string text => Encoding.UTF8.GetString(bytes);
    }

    public class WWWForm {
        internal readonly List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { Fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }

    public class TextAsset : Object {
        public byte[] bytes { get; internal set; }
        public string text => Encoding.UTF8.GetString(bytes);
    }

    public class Sprite : Object { }

    public class Material : Object { }

    public class AudioClip : Object {
        /// <summary>
        /// Every clip lasts 0 seconds here, where Unity gives the clip's real length.
        /// </summary>
        public float length => 0f;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisallowMultipleComponent : Attribute { }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public enum Space { World, Self }

    public enum SystemLanguage { Chinese, English }
}
