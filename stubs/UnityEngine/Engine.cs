// Stands in for Unity's player loop: EngineHost (scenes and frames for a host), Time, Application, Screen, SystemInfo, Debug, invokes and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class EngineHost
    {
        const float FrameSeconds = 0.02f;
        const double Epsilon = 1e-6;

        sealed class Scene
        {
            public int index;
            public string name;
            public Action build;
        }

        sealed class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float repeat;
            public bool done;
        }

        sealed class PendingDestroy
        {
            public Object target;
            public double due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int deferDepth;
        internal static int frameCount;
        internal static Action pendingLoad;
        static readonly List<Scene> scenes = new List<Scene>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<PendingDestroy> destroys = new List<PendingDestroy>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static double fixedAccumulator;

        public static bool QuitRequested { get; internal set; }

        public static void RegisterScene(int buildIndex, string name, Action build)
        {
            scenes.RemoveAll(s => s.index == buildIndex || s.name == name);
            scenes.Add(new Scene { index = buildIndex, name = name, build = build });
        }

        public static void LoadScene(int buildIndex) =>
            Load(scenes.Find(s => s.index == buildIndex) ?? throw new ArgumentException("No scene registered with build index " + buildIndex));

        public static void LoadScene(string name) =>
            Load(scenes.Find(s => s.name == name) ?? throw new ArgumentException("No scene registered with name " + name));

        static void Load(Scene scene)
        {
            UnloadScene();
            Application.loadedLevel = scene.index;
            Application.loadedLevelName = scene.name;
            deferDepth++;
            try
            {
                scene.build();
            }
            finally
            {
                deferDepth--;
            }
            WakeAll(objects.ToArray());
        }

        // The old scene goes at once, with its invokes and coroutines (OnDisable first, as in Unity); prefabs stay.
        static void UnloadScene()
        {
            foreach (GameObject g in objects.ToArray())
                if (!g.IsPrefabPart && g.Running) Deactivated(g);
            foreach (GameObject g in objects.ToArray())
                if (!g.IsPrefabPart) MarkDestroyed(g);
            ClearPending();
        }

        static void ClearPending()
        {
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            pendingLoad = null;
            Physics.ClearContacts();
        }

        public static void Frame()
        {
            frameCount++;
            Input.BeginFrame();
            // Every frame lasts 0.02 s of game time times timeScale, whatever real time passes,
            // unlike Unity's variable deltaTime; at timeScale 0.5 each frame adds 0.01 s.
            float dt = FrameSeconds * Time.timeScale;
            Time.deltaTime = dt;
            Time.now += dt;
            RunStarts();
            fixedAccumulator += dt;
            while (Time.fixedDeltaTime > 0f && fixedAccumulator >= Time.fixedDeltaTime - Epsilon)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                CallAll("FixedUpdate");
                Physics.Step(Time.fixedDeltaTime);
                Time.deltaTime = dt;
            }
            RunStarts();
            CallAll("Update");
            foreach (NavMeshAgent agent in FindObjects<NavMeshAgent>()) agent.Step(dt);
            RunInvokes();
            RunCoroutines();
            CallAll("LateUpdate");
            RunDestroys();
            Action load = pendingLoad;
            pendingLoad = null;
            load?.Invoke();
            Input.EndFrame();
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameSeconds);
            for (int i = 0; i < frames && !QuitRequested; i++) Frame();
        }

        public static void Reset()
        {
            UnloadScene();
            objects.Clear();
            deferDepth = 0;
            fixedAccumulator = 0;
            Time.now = 0;
            Time.deltaTime = 0f;
            Time.timeScale = 1f;
            Time.fixedDeltaTime = 0.02f;
            Input.Reset();
            QuitRequested = false;
            Screen.width = 1280;
            Screen.height = 720;
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            SystemInfo.supportsAccelerometer = true;
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
        }

        // ---- objects

        internal static T[] FindObjects<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject g in objects)
            {
                if (!g.Running) continue;
                if (g is T gt) found.Add(gt);
                foreach (Component c in g.components)
                    if (c is T t && (!(c is Behaviour b) || b.enabled)) found.Add(t);
            }
            return found.ToArray();
        }

        static List<MonoBehaviour> RunningBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject g in objects)
                if (g.Running)
                    foreach (Component c in g.components)
                        if (c is MonoBehaviour mb) list.Add(mb);
            return list;
        }

        static List<GameObject> Subtree(GameObject g, List<GameObject> into)
        {
            into.Add(g);
            foreach (Transform child in g.transform.children) Subtree(child.gameObject, into);
            return into;
        }

        // Runs `change` (an activity or parent change) and then OnEnable/OnDisable (and a first Awake) for the objects it switched.
        internal static void ChangeActivity(GameObject root, Action change)
        {
            List<GameObject> tree = Subtree(root, new List<GameObject>());
            bool[] before = tree.ConvertAll(g => g.Running).ToArray();
            change();
            if (deferDepth > 0) return;
            for (int i = 0; i < tree.Count; i++)
            {
                GameObject g = tree[i];
                if (before[i] && !g.Running) Deactivated(g);
                else if (!before[i] && g.Running) Activated(g);
            }
        }

        static void Activated(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed || !g.Running) continue;
                if (!mb.awoken) Wake(mb);
                else if (mb.enabled) Call(mb, "OnEnable");
            }
        }

        static void Deactivated(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                StopCoroutines(co => co.owner == mb);
                if (mb.awoken && mb.enabled && !mb.destroyed) Call(mb, "OnDisable");
            }
        }

        internal static void Wake(MonoBehaviour mb)
        {
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabled && !mb.destroyed && mb.gameObject.Running) Call(mb, "OnEnable");
        }

        internal static void WakeAll(IEnumerable<GameObject> list)
        {
            foreach (GameObject g in list)
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed && g.Running) Wake(mb);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b is MonoBehaviour mb && mb.awoken && !mb.destroyed && deferDepth == 0 && mb.gameObject.Running)
                Call(mb, mb.enabled ? "OnEnable" : "OnDisable");
        }

        internal static void ScheduleDestroy(Object target, float delay) =>
            destroys.Add(new PendingDestroy { target = target, due = Time.now + delay });

        static void RunDestroys()
        {
            List<PendingDestroy> due = destroys.FindAll(d => d.due <= Time.now + Epsilon);
            destroys.RemoveAll(d => due.Contains(d));
            foreach (PendingDestroy d in due) DestroyNow(d.target);
        }

        static void DestroyNow(Object target)
        {
            if (!target) return;
            if (target is GameObject g)
            {
                foreach (GameObject part in Subtree(g, new List<GameObject>()))
                    if (part.Running) Deactivated(part);
                g.transform.Attach(null);
                MarkDestroyed(g);
            }
            else if (target is Component c)
            {
                // A Transform is kept without any message; Unity logs an error when asked to
                // destroy one.
                if (c is Transform) return;
                if (c is MonoBehaviour mb && mb.awoken && mb.enabled && c.gameObject.Running) Call(mb, "OnDisable");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else target.destroyed = true;
        }

        /// <summary>
        /// Neither this nor DestroyNow calls OnDestroy, unlike Unity, which calls it on the
        /// destroyed scripts of objects that had been active.
        /// </summary>
        static void MarkDestroyed(GameObject g)
        {
            foreach (Transform child in g.transform.children) MarkDestroyed(child.gameObject);
            foreach (Component c in g.components) c.destroyed = true;
            g.destroyed = true;
            objects.Remove(g);
        }

        // ---- callbacks

        static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1)
                    {
                        found = m;
                        break;
                    }
            methods[(type, name)] = found;
            return found;
        }

        static object InvokeMethod(MonoBehaviour mb, MethodInfo m, object arg)
        {
            ParameterInfo[] ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                Type p = ps[0].ParameterType;
                if (arg != null && !p.IsInstanceOfType(arg) && arg is IConvertible && p.IsPrimitive) arg = Convert.ChangeType(arg, p);
                else if (arg == null && p.IsValueType) arg = Activator.CreateInstance(p);
                args = new[] { arg };
            }
            try
            {
                return m.Invoke(mb, args);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        // Calls a script's method by name (private ones too); an exception is written out and the frame goes on, as in the engine.
        internal static bool Call(MonoBehaviour mb, string name, object arg = null)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return false;
            try
            {
                if (InvokeMethod(mb, m, arg) is IEnumerator routine) StartCoroutine(mb, routine, name);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message + " (in " + mb.GetType().Name + "." + name + ")");
            }
            return true;
        }

        static void CallAll(string name)
        {
            foreach (MonoBehaviour mb in RunningBehaviours())
                if (mb.started && mb.enabled && !mb.destroyed && mb.gameObject.Running) Call(mb, name);
        }

        static void RunStarts()
        {
            foreach (MonoBehaviour mb in RunningBehaviours())
                if (!mb.started && mb.awoken && mb.enabled && !mb.destroyed && mb.gameObject.Running)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
        }

        internal static void SendMessage(GameObject g, string name, object value, SendMessageOptions options, bool upwards)
        {
            bool received = false;
            // Scripts get the message whether or not their object is active; Unity sends no
            // message to inactive objects.
            for (Transform t = g.transform; t != null; t = upwards ? t.parent : null)
                foreach (Component c in t.gameObject.components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                    MethodInfo m = FindMethod(mb.GetType(), name);
                    if (m == null) continue;
                    received = true;
                    InvokeMethod(mb, m, value);
                }
            // A missing receiver throws here; Unity writes an error to the log instead.
            if (!received && options == SendMessageOptions.RequireReceiver)
                throw new InvalidOperationException("SendMessage " + name + " has no receiver!");
        }

        // ---- invokes

        internal static void AddInvoke(MonoBehaviour mb, string method, float delay, float repeat)
        {
            if (FindMethod(mb.GetType(), method) == null)
            {
                Console.WriteLine("Trying to Invoke method: " + mb.GetType().Name + "." + method + " couldn't be called.");
                return;
            }
            invokes.Add(new InvokeEntry { target = mb, method = method, due = Time.now + delay, repeat = repeat });
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (e.done) continue;
                if (e.target.destroyed)
                {
                    e.done = true;
                    continue;
                }
                if (e.due > Time.now + Epsilon) continue;
                if (e.repeat > 0f) e.due += e.repeat;
                else e.done = true;
                Call(e.target, e.method);
            }
            invokes.RemoveAll(e => e.done);
        }

        // ---- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour mb, string methodName)
        {
            MethodInfo m = FindMethod(mb.GetType(), methodName);
            if (m == null)
            {
                Console.WriteLine("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return StartCoroutine(mb, (IEnumerator)InvokeMethod(mb, m, null), methodName);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
        {
            if (!mb.gameObject.Running)
            {
                Console.WriteLine("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = mb, routine = routine, methodName = methodName };
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(Predicate<Coroutine> match)
        {
            foreach (Coroutine co in coroutines)
                if (match(co)) co.done = true;
            coroutines.RemoveAll(co => co.done);
        }

        static void Step(Coroutine co)
        {
            co.lastFrame = frameCount;
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message + " (in " + co.owner.GetType().Name + "." + (co.methodName ?? "coroutine") + ")");
                more = false;
            }
            if (!more)
            {
                co.done = true;
                return;
            }
            // Only WaitForSeconds delays a coroutine; any other yielded value, a Coroutine
            // included, resumes it the next frame, whereas Unity waits for a yielded Coroutine to
            // finish.
            co.resumeAt = co.routine.Current is WaitForSeconds w ? Time.now + w.seconds : Time.now;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.gameObject.Running) co.done = true;
                else if (co.lastFrame < frameCount && co.resumeAt <= Time.now + Epsilon) Step(co);
            }
            coroutines.RemoveAll(co => co.done);
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal double resumeAt;
        internal int lastFrame;
        internal bool done;
    }

    // Waits in scaled time.
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public static class Time
    {
        internal static double now;
        public static float time => (float)now;
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
    }

    public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }

    public static class Application
    {
        /// <summary>
        /// Always Android, whatever the host runs on; Unity reports the actual platform.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";

        // Takes effect at the end of the frame.
        public static void LoadLevel(int index) => EngineHost.pendingLoad = () => EngineHost.LoadScene(index);
        public static void LoadLevel(string name) => EngineHost.pendingLoad = () => EngineHost.LoadScene(name);
        /// <summary>
        /// Only sets QuitRequested, which stops EngineHost.Run from starting more frames; Unity
        /// closes the player.
        /// </summary>
        public static void Quit() => EngineHost.QuitRequested = true;
        /// <summary>
        /// Prints the URL instead of opening it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
    }

    public static class Screen
    {
        /// <summary>
        /// These sizes stay fixed unless a test sets them; Unity's width and height are read-only
        /// and give the real screen size.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Settable and true by default; Unity's is read-only and reflects the device.
        /// </summary>
        public static bool supportsAccelerometer { get; set; } = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message == null ? "Null" : message.ToString());
        /// <summary>
        /// Both draw nothing; Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
