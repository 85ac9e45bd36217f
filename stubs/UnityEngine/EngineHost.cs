// Stand-in for the Unity engine's host loop: it builds the scenes registered with it, steps frames
// of a fixed 1/30 s and calls the scripts' Start, Update, OnEnable/OnDisable, coroutines, Invoke
// and messages as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class EngineHost
    {
        public const float FrameTime = 1f / 30f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Behaviour owner, string method, float at)> invokes = new List<(Behaviour, string, float)>();
        static readonly List<string> sceneNames = new List<string>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static string pendingLevel;
        internal static List<GameObject> building;
        internal static int frame;

        /// <summary>Registers a scene under its name, in build order, for Application.LoadLevel.</summary>
        public static void RegisterScene(string name, Action build)
        {
            sceneNames.Add(name);
            scenes[name] = build;
        }

        /// <summary>Runs one frame: Start, Update, Invoke, coroutines, end of frame, a pending load.</summary>
        public static void Step()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (Behaviour b in Live())
            {
                if (!b.started && IsLive(b))
                {
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator routine)
                        StartCoroutine((MonoBehaviour)b, routine, null);
                }
            }
            foreach (Behaviour b in Live())
            {
                if (b.started && IsLive(b))
                    Call(b, "Update");
            }
            foreach (var invoke in invokes.ToArray())
            {
                if (Time.time >= invoke.at && invokes.Remove(invoke) && !invoke.owner.destroyed)
                    Call(invoke.owner, invoke.method);
            }
            Resume(false);
            Resume(true);
            if (pendingLevel != null)
                Load();
        }

        /// <summary>Steps the frames that fill the given seconds.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
                Step();
        }

        /// <summary>Clears the world, scenes, time and PlayerPrefs, sending OnDisable to what was live.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null)
                    Destroy(go);
            }
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            scenes.Clear();
            sceneNames.Clear();
            pendingLevel = null;
            frame = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            PlayerPrefs.prefs.Clear();
            Random.random = new System.Random(0);
        }

        internal static void LoadLevel(string name)
        {
            pendingLevel = name;
        }

        static void Load()
        {
            string name = pendingLevel;
            pendingLevel = null;
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null && !go.keep)
                    Destroy(go);
            }
            // A name that was never registered still unloads the old scene, builds nothing and
            // sends OnLevelWasLoaded with index -1; Unity instead reports that the scene is
            // missing from the build and keeps the current one.
            if (scenes.TryGetValue(name, out Action build))
                Build(build);
            int index = sceneNames.IndexOf(name);
            foreach (Behaviour b in Live())
                Call(b, "OnLevelWasLoaded", index);
        }

        // The scene is built inactive, so its fields are set before OnEnable; then it is activated.
        static void Build(Action build)
        {
            building = new List<GameObject>();
            List<GameObject> made = building;
            try
            {
                build();
            }
            finally
            {
                building = null;
            }
            // No Awake is sent here or anywhere in this stub, unlike Unity, which calls Awake on
            // each loaded script before OnEnable.
            foreach (Behaviour b in Live())
            {
                if (made.Contains(b.gameObject))
                    Call(b, "OnEnable");
            }
        }

        internal static bool IsLive(Behaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
        }

        internal static List<Behaviour> Live()
        {
            List<Behaviour> live = new List<Behaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component c in go.components)
                {
                    if (c is Behaviour b && IsLive(b))
                        live.Add(b);
                }
            }
            return live;
        }

        static void Subtree(GameObject go, List<Behaviour> into, bool liveOnly)
        {
            foreach (Component c in go.components)
            {
                if (c is Behaviour b && (!liveOnly || IsLive(b)))
                    into.Add(b);
            }
            foreach (Transform child in go.transform.children)
                Subtree(child.gameObject, into, liveOnly);
        }

        /// <summary>Sets an object's active flag, sending OnEnable and OnDisable to what changes.</summary>
        internal static void SetActive(GameObject go, bool value)
        {
            List<Behaviour> before = new List<Behaviour>();
            Subtree(go, before, true);
            go.active = value;
            if (building != null)
                return;
            List<Behaviour> after = new List<Behaviour>();
            Subtree(go, after, true);
            // Only behaviours that were live lose their coroutines here; a disabled behaviour
            // keeps its coroutines running, whereas Unity stops every coroutine on a deactivated
            // object.
            foreach (Behaviour b in before)
            {
                if (!after.Contains(b))
                {
                    StopCoroutines(b, null);
                    Call(b, "OnDisable");
                }
            }
            foreach (Behaviour b in after)
            {
                if (!before.Contains(b))
                    Call(b, "OnEnable");
            }
        }

        internal static void Destroy(GameObject go)
        {
            if (go.active)
                SetActive(go, false);
            List<Behaviour> all = new List<Behaviour>();
            Subtree(go, all, false);
            foreach (Behaviour b in all)
                StopCoroutines(b, null);
            MarkDestroyed(go);
            if (go.transform.parent != null)
                go.transform.parent.children.Remove(go.transform);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Component c in go.components)
                c.destroyed = true;
            foreach (Transform child in go.transform.children)
                MarkDestroyed(child.gameObject);
        }

        /// <summary>Calls a method by name on a component, public or not, if it has one.</summary>
        internal static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), method, args.Length);
            if (m == null)
                return null;
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static MethodInfo Find(Type type, string name, int count)
        {
            if (methods.TryGetValue((type, name, count), out MethodInfo found))
                return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == count)
                        found = m;
                }
            }
            return methods[(type, name, count)] = found;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine, name = name };
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(Behaviour owner, string name)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner == owner && (name == null || c.name == name))
                {
                    c.done = true;
                    coroutines.Remove(c);
                }
            }
        }

        internal static void Invoke(Behaviour owner, string method, float delay)
        {
            invokes.Add((owner, method, Time.time + delay));
        }

        // Null waits a frame, WaitForSeconds scaled time, WaitForEndOfFrame the end of the frame and
        // a Coroutine its end, when the waiting one goes on at once.
        static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && c.endOfFrame == endOfFrame && frame > c.frame && (c.waitFor == null || c.waitFor.done) && Time.time >= c.until)
                    Advance(c);
            }
        }

        static void Advance(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch
            {
                c.done = true;
                coroutines.Remove(c);
                throw;
            }
            if (c.done)
                return;
            if (!more)
            {
                c.done = true;
                coroutines.Remove(c);
                foreach (Coroutine waiting in coroutines.ToArray())
                {
                    if (waiting.waitFor == c && !waiting.done)
                        Advance(waiting);
                }
                return;
            }
            object wait = c.routine.Current;
            c.frame = frame;
            c.endOfFrame = wait is WaitForEndOfFrame;
            c.waitFor = wait as Coroutine;
            c.until = wait is WaitForSeconds seconds ? Time.time + seconds.seconds : float.NegativeInfinity;
            if (c.endOfFrame)
                c.frame = frame - 1;
        }
    }
}
