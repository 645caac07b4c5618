// The start: does what the Unity player does for this game. It builds each scene's root objects,
// loads DScene, runs 30 frames a second on the engine stand-in, prints the screen as text after each
// command and whenever the top page changes, and takes commands from standard input:
//   tap <path>.<PublicMethod> [arg]   type <path> <text>   drag <path> <path>   wait <seconds>   show   quit
// A path names a component under the top page or the top GUI: its class name, #n for the n-th active
// one, then /field steps through its serialized fields (ChaSlotViewScript#3/mDropView).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using TalreRia;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host {
    const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static void Main() {
        RegisterScenes();
        SceneManager.LoadScene("DScene");
        var input = new BlockingCollection<string>();
        new Thread(() => {
            for (string line; (line = Console.ReadLine()) != null;) input.Add(line);
            input.CompleteAdding();
        }) { IsBackground = true }.Start();
        var clock = Stopwatch.StartNew();
        PageBaseScript shown = null;
        bool newPage = false;
        float showAt = -1;
        for (long frame = 1; !Engine.QuitRequested; frame++) {
            Engine.Tick(1f / 30);
            bool due = showAt >= 0 && Time.time >= showAt;
            if (due || newPage) {
                Console.Write(Screen());
                shown = TopPage;
            }
            if (due) showAt = -1;
            // A new page is shown one frame after it comes, once it has started.
            newPage = !ReferenceEquals(TopPage, shown);
            if (showAt < 0 && input.TryTake(out var command)) showAt = Time.time + Do(command);
            else if (showAt < 0 && input.IsCompleted) break;
            Thread.Sleep((int)Math.Max(0, frame * 1000 / 30 - clock.ElapsedMilliseconds));
        }
    }

    /// <summary>The three scenes by their root objects, the least a scene file holds for the game to start, and the prefab data.</summary>
    public static void RegisterScenes() {
        Engine.Prefab = Prefabs.Hold;
        SceneManager.Register("DScene", () => {
            // AppEnv and PageMgr sit in the canvas, which their DontDestroyOnLoad keeps for the next scenes.
            var canvas = new GameObject("GUICanvas", typeof(Canvas)).transform;
            new GameObject("AppEnv", typeof(AppEnv)).transform.SetParent(canvas, false);
            new GameObject("PageMgr", typeof(PageMgr)).transform.SetParent(canvas, false);
            new GameObject("Main Camera", typeof(Camera));
            Scene<DSceneScript>();
        });
        SceneManager.Register("SScene", () => new GameObject("SpashPage", typeof(SpashPageScript)).transform.SetParent(Scene<SSceneScript>(), false));
        SceneManager.Register("MScene", () => Scene<MSceneScript>());
    }

    static Transform Scene<T>() where T : SceneBaseScript {
        var pagesRoot = new GameObject("PagesRoot").transform;
        pagesRoot.SetParent(new GameObject(typeof(T).Name, typeof(T)).transform, false);
        return pagesRoot;
    }

    /// <summary>PageMgr's current page, else the page placed in the scene (the splash).</summary>
    public static PageBaseScript TopPage =>
        PageMgr.Instance?.GetCurPage() ?? SceneBaseScript.S_CurScene?.PagesRoot.GetComponentInChildren<PageBaseScript>();

    public static string Screen() {
        var page = TopPage;
        var all = Components();
        var s = new StringBuilder("== " + (page ? page.GetType().Name : "(no page)") + "\n");
        var toasts = AppEnv.Instance ? AppEnv.Instance.TopGUI.ToastLayer.gameObject : null;
        foreach (var go in new[] { page ? page.gameObject : null, toasts }.Where(go => go)) {
            foreach (var c in go.GetComponentsInChildren<Component>()) {
                var text = (c as Text)?.text ?? (c as InputField)?.text;
                if (c is InputField || !string.IsNullOrEmpty(text)) s.AppendLine(PathOf(c, all) + ": " + text.Replace("\n", " "));
            }
        }
        foreach (var b in all.OfType<MonoBehaviour>()) {
            var taps = b.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.Name.StartsWith("On") && m.DeclaringType.Assembly == typeof(AppEnv).Assembly && Tappable(m))
                .Select(m => m.GetParameters().Length == 0 ? m.Name : m.Name + " <" + m.GetParameters()[0].ParameterType.Name + ">").Distinct().ToList();
            if (taps.Count > 0) s.AppendLine("tap " + Name(b, all) + ": " + string.Join(" ", taps));
        }
        return s.ToString();
    }

    /// <summary>Runs one command; returns the seconds to run before the screen is shown.</summary>
    public static float Do(string line) {
        var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        try {
            switch (words.FirstOrDefault()) {
                case "tap": Tap(words[1], words.ElementAtOrDefault(2)); break;
                case "type": ((InputField)Resolve(words[1])).text = words.ElementAtOrDefault(2) ?? ""; break;
                case "drag": Drag((Component)Resolve(words[1]), (Component)Resolve(words[2])); break;
                case "wait": return float.Parse(words[1], CultureInfo.InvariantCulture);
                case "quit": Application.Quit(); break;
                case "show": case null: break;
                default: Console.WriteLine("commands: tap <path>.<Method> [arg], type <path> <text>, drag <path> <path>, wait <seconds>, show, quit"); break;
            }
        }
        catch (Exception e) {
            var error = e is TargetInvocationException t ? t.InnerException : e;
            Console.WriteLine("! " + error.Message);
            UnityEngine.Debug.LogException(error);
        }
        return 0;
    }

    static void Tap(string target, string arg) {
        int dot = target.LastIndexOf('.');
        var obj = Resolve(target.Substring(0, dot));
        var name = target.Substring(dot + 1);
        var m = obj.GetType().GetMethods().FirstOrDefault(x => x.Name == name && Tappable(x) && x.GetParameters().Length == (arg == null ? 0 : 1))
                ?? throw new MissingMethodException(obj.GetType().Name, name);
        m.Invoke(obj, arg == null ? null : new object[] { m.GetParameters()[0].ParameterType == typeof(int) ? int.Parse(arg) : arg });
    }

    /// <summary>What the event system does for a drag from one object onto another.</summary>
    static void Drag(Component from, Component to) {
        var ev = new PointerEventData(null) { pointerDrag = from.gameObject, pressPosition = from.transform.position, position = from.transform.position };
        Send<IBeginDragHandler>(from, h => h.OnBeginDrag(ev));
        ev.position = to.transform.position;
        Send<IDragHandler>(from, h => h.OnDrag(ev));
        Send<IDropHandler>(to, h => h.OnDrop(ev));
        Send<IEndDragHandler>(from, h => h.OnEndDrag(ev));
    }

    // As the event system does: the handlers on the nearest object up the tree that has any.
    static void Send<T>(Component target, Action<T> call) {
        for (var t = target.transform; t; t = t.parent) {
            var handlers = t.GetComponents<T>();
            foreach (var h in handlers) call(h);
            if (handlers.Length > 0) return;
        }
    }

    static bool Tappable(MethodInfo m) =>
        m.GetParameters().Length <= 1 && m.GetParameters().All(p => p.ParameterType == typeof(int) || p.ParameterType == typeof(string));

    // Active components under the top page, then under the top GUI.
    static List<Component> Components() {
        var roots = new[] { TopPage ? TopPage.gameObject : null, AppEnv.Instance ? AppEnv.Instance.TopGUI.gameObject : null };
        return roots.Where(go => go).SelectMany(go => go.GetComponentsInChildren<Component>()).ToList();
    }

    static string Name(Component c, List<Component> all) {
        int n = all.Where(x => x.GetType() == c.GetType()).ToList().IndexOf(c) + 1;
        return n > 1 ? c.GetType().Name + "#" + n : c.GetType().Name;
    }

    // The field of the nearest script up the tree that holds the component, else the component itself.
    static string PathOf(Component c, List<Component> all) {
        for (var t = c.transform; t; t = t.parent) {
            foreach (var owner in t.GetComponents<MonoBehaviour>().Where(all.Contains)) {
                var field = Fields(owner.GetType()).FirstOrDefault(f => ReferenceEquals(f.GetValue(owner), c));
                if (field != null) return Name(owner, all) + "/" + field.Name;
            }
        }
        return Name(c, all);
    }

    static object Resolve(string path) {
        var steps = path.Split('/');
        var head = steps[0].Split('#');
        int n = head.Length > 1 ? int.Parse(head[1]) : 1;
        object obj = Components().Where(c => c.GetType().Name == head[0]).ElementAtOrDefault(n - 1);
        foreach (var step in steps.Skip(1)) obj = obj == null ? null : Fields(obj.GetType()).FirstOrDefault(f => f.Name == step)?.GetValue(obj);
        return obj ?? throw new ArgumentException("nothing at " + path);
    }

    // Serialized fields: public or [SerializeField], the base classes' too.
    static IEnumerable<FieldInfo> Fields(Type type) {
        for (; type != null && type != typeof(MonoBehaviour); type = type.BaseType) {
            foreach (var f in type.GetFields(Declared)) {
                if (f.IsPublic || f.IsDefined(typeof(SerializeField))) yield return f;
            }
        }
    }
}
