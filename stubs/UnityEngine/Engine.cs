// Stand-in for Unity's player loop: the scene, the frame loop with simulated time, the lifecycle
// messages found by reflection, coroutines, Invoke and Destroy. The example host steps it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation { public string method; public float at, repeat; }

        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static float fixedTime;

        /// <summary>Every object of the scene, parents before children.</summary>
        public static IEnumerable<GameObject> AllObjects()
        {
            foreach (GameObject root in roots.ToArray())
                foreach (GameObject go in Walk(root)) yield return go;
        }
        static IEnumerable<GameObject> Walk(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject g in Walk(child.gameObject)) yield return g;
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = found;
        }

        /// <summary>Sends a message by name, as Unity does: private methods too; a returned IEnumerator runs as a coroutine.</summary>
        public static void Call(Component target, string name, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), name);
            if (m == null || target.isDestroyed) return;
            try
            {
                object[] pars = m.GetParameters().Length == args.Length ? args : m.GetParameters().Select(p => p.HasDefaultValue ? p.DefaultValue : null).ToArray();
                object result = m.Invoke(target, pars);
                if (result is IEnumerator routine && target is MonoBehaviour mb) StartCoroutine(mb, routine, null);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        internal static void Wake(Behaviour b)
        {
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            if (b.enabledFlag && !b.isDestroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is Behaviour b)) continue;
                if (nowActive) Wake(b);
                else
                {
                    if (b.awoken && b.enabledFlag) Call(b, "OnDisable");
                    if (b is MonoBehaviour mb) mb.StopAllCoroutines();
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf) ActivationChanged(child.gameObject, nowActive);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            Coroutine c = new Coroutine { methodName = methodName };
            c.stack.Push(routine);
            owner.coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            if (c.done) return;
            if (c.waitUntil > Time.time || (c.waiting != null && !c.waiting.done)) return;
            c.waiting = null;
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.done = true; return; }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested) { c.stack.Push(nested); continue; }
                if (current is WaitForSeconds w) c.waitUntil = Time.time + w.seconds;
                else if (current is Coroutine other) c.waiting = other;
                // Any other yielded value, null included, resumes on the next frame. This differs
                // from Unity, where instructions such as WaitForEndOfFrame or WaitUntil have their
                // own timing.
                return;
            }
        }

        internal static void Destroy(Object obj, float delay) { pendingDestroy.Add((obj, Time.time + delay)); }

        internal static void DestroyNow(Object obj)
        {
            if (obj.isDestroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToArray()) DestroyNow(c);
                go.isDestroyed = true;
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                roots.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is Behaviour b && b.awoken)
                {
                    if (b.enabledFlag && c.gameObject.activeInHierarchy) Call(b, "OnDisable");
                    Call(b, "OnDestroy");
                }
                if (c is MonoBehaviour mb) { mb.StopAllCoroutines(); mb.invokes.Clear(); }
                c.isDestroyed = true;
                if (!(c is Transform)) c.gameObject.components.Remove(c);
            }
            else obj.isDestroyed = true;
        }

        /// <summary>Clones a GameObject (or a component's GameObject) with its children and components, as Instantiate does.</summary>
        internal static Object Clone(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject copy = CloneTree(source, map);
            foreach (KeyValuePair<object, object> pair in map)
                if (pair.Value is Component c && !(c is Transform))
                    for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            object v = f.GetValue(c);
                            if (v != null && map.TryGetValue(v, out object mapped)) f.SetValue(c, mapped);
                        }
            roots.Add(copy);
            if (copy.activeSelf) ActivationChanged(copy, true);
            return original is GameObject ? copy : (Object)map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(source.name + (source.transform.parent == null ? "(Clone)" : ""));
            roots.Remove(copy);
            copy.placeholder = source.placeholder;
            copy.activeSelfFlag = source.activeSelfFlag;
            copy.layer = source.layer;
            copy.tag = source.tag;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Skip(1))
            {
                // MemberwiseClone copies every field, private and non-serialized ones too, and
                // shares arrays and lists with the original. Unity's Instantiate copies only
                // serialized fields and gives the copy its own arrays and lists.
                Component cc = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
                cc.gameObject = copy;
                if (cc is Behaviour b) { b.awoken = false; b.started = false; }
                if (cc is MonoBehaviour mb) mb.ResetRuntimeState();
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject cc = CloneTree(child.gameObject, map);
                cc.transform.parentTransform = copy.transform;
                copy.transform.children.Add(cc.transform);
            }
            return copy;
        }

        /// <summary>A placeholder that stands for a prefab: not in the scene until instantiated.</summary>
        public static GameObject Placeholder(string name)
        {
            GameObject go = new GameObject(name);
            roots.Remove(go);
            go.placeholder = true;
            return go;
        }

        /// <summary>The object at that name or path; an active one before an inactive one.</summary>
        internal static GameObject FindByPath(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            GameObject[] found = AllObjects().Where(go => go.name == parts[0])
                .Select(go => parts.Length == 1 ? go : go.transform.FindExisting(parts, 1)?.gameObject)
                .Where(go => go != null).ToArray();
            return found.FirstOrDefault(go => go.activeInHierarchy) ?? found.FirstOrDefault();
        }

        internal static GameObject MakePlaceholderPath(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            GameObject go = roots.FirstOrDefault(r => r.name == parts[0] && !r.isDestroyed);
            if (go == null) { go = new GameObject(parts[0]); go.placeholder = true; }
            return parts.Length == 1 ? go : go.transform.FindOrMake(parts, 1, true).gameObject;
        }

        /// <summary>Runs one frame of Time.deltaTime: Start, FixedUpdate steps, Update, Invoke, coroutines, LateUpdate, then Destroy.</summary>
        public static void Step()
        {
            // Advances by one fixed frameStep per Step, not by wall-clock time as Unity's
            // realtimeSinceStartup does.
            Time.realtimeSinceStartup += Time.frameStep;
            Time.time += Time.deltaTime;
            List<Behaviour> live = Live();
            foreach (Behaviour b in live) if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
            while (fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                fixedTime += Time.fixedDeltaTime;
                foreach (Behaviour b in live) if (Runs(b)) Call(b, "FixedUpdate");
                foreach (GameObject go in AllObjects()) if (go.activeInHierarchy) foreach (Rigidbody r in go.GetComponents<Rigidbody>()) r.Simulate(Time.fixedDeltaTime);
            }
            foreach (Behaviour b in live) if (Runs(b) && b.started) Call(b, "Update");
            foreach (MonoBehaviour mb in live.OfType<MonoBehaviour>())
            {
                foreach (Invocation inv in mb.invokes.Where(i => i.at <= Time.time).ToArray())
                {
                    if (inv.repeat < 0) mb.invokes.Remove(inv); else inv.at += Math.Max(inv.repeat, Time.fixedDeltaTime);
                    Call(mb, inv.method);
                }
                if (!mb.gameObject.activeInHierarchy) continue;
                foreach (Coroutine c in mb.coroutines.ToArray()) Advance(c);
                mb.coroutines.RemoveAll(c => c.done);
            }
            foreach (Behaviour b in live) if (Runs(b) && b.started) Call(b, "LateUpdate");
            foreach ((Object obj, float at) in pendingDestroy.Where(p => p.at <= Time.time).ToArray()) { pendingDestroy.Remove((obj, at)); DestroyNow(obj); }
        }

        static List<Behaviour> Live()
        {
            List<Behaviour> list = new List<Behaviour>();
            foreach (GameObject go in AllObjects()) foreach (Component c in go.components) if (c is Behaviour b && b.awoken) list.Add(b);
            return list;
        }
        static bool Runs(Behaviour b) { return !b.isDestroyed && b.enabledFlag && b.gameObject.activeInHierarchy; }

        /// <summary>Runs frames for that many seconds of unscaled time.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Time.frameStep); i > 0; i--) Step();
        }

        /// <summary>Unloads the whole scene (OnDestroy runs), reloads PlayerPrefs and starts Time.time again at 0, as a restart of the player would.</summary>
        public static void Reset()
        {
            foreach (GameObject root in roots.ToArray()) DestroyNow(root);
            pendingDestroy.Clear();
            PlayerPrefs.Reload();
            Time.time = fixedTime = 0;
            Time.timeScale = 1;
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal string methodName;
        internal bool done;
        internal float waitUntil;
        internal Coroutine waiting;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        /// <summary>The length of one simulated frame in unscaled seconds.</summary>
        public const float frameStep = 1f / 30f;
        public static float timeScale = 1f;
        /// <summary>
        /// Every frame lasts exactly frameStep times timeScale, while Unity measures the real
        /// length of each frame. At timeScale 0.5, each Step adds 1/60 s to Time.time.
        /// unscaledDeltaTime likewise stays fixed at frameStep.
        /// </summary>
        public static float deltaTime { get { return frameStep * timeScale; } }
        public static float fixedDeltaTime = 0.02f;
        public static float unscaledDeltaTime { get { return frameStep; } }
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }
}
