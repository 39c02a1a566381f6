// The host side of the engine stand-in (no Unity counterpart): the scene, the frame loop, messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> s_Roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<Object, float>> s_PendingDestroys = new List<KeyValuePair<Object, float>>();
        static readonly List<Action> s_NextFrame = new List<Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();

        // Test and host settings; Reset restores the defaults (environment variables or folders under the working directory).
        public static string DataPath { get { return Application.s_DataPath; } set { Application.s_DataPath = value; } }
        public static string StreamingAssetsPath { get { return Application.s_StreamingPath; } set { Application.s_StreamingPath = value; } }
        public static string PersistentDataPath { get { return Application.s_PersistentPath; } set { Application.s_PersistentPath = value; } }
        public static RuntimePlatform Platform { get { return Application.s_Platform; } set { Application.s_Platform = value; } }
        public static bool QuitRequested { get; internal set; }

        /// <summary>Runs one frame: Start for new behaviours, Update, coroutines, LateUpdate, end-of-frame coroutines and destroys.</summary>
        public static void Tick(float deltaTime)
        {
            // No FixedUpdate message or physics step runs here: one Tick is one frame advanced by
            // the given delta, while Unity's player loop also steps fixed updates.
            Time.Advance(deltaTime);
            Action[] later = s_NextFrame.ToArray();
            s_NextFrame.Clear();
            foreach (Action a in later) a();
            MonoBehaviour[] behaviours = s_Behaviours.ToArray();
            foreach (MonoBehaviour mb in behaviours)
                if (Live(mb) && !mb.m_Started) { mb.m_Started = true; Send(mb, "Start"); }
            foreach (MonoBehaviour mb in behaviours) if (Live(mb) && mb.m_Started) Send(mb, "Update");
            RunCoroutines(false);
            foreach (MonoBehaviour mb in behaviours) if (Live(mb) && mb.m_Started) Send(mb, "LateUpdate");
            RunCoroutines(true);
            while (true)
            {
                int i = s_PendingDestroys.FindIndex(p => p.Value <= Time.time);
                if (i < 0) break;
                Object o = s_PendingDestroys[i].Key;
                s_PendingDestroys.RemoveAt(i);
                DestroyNow(o);
            }
        }

        /// <summary>Clears the scene, time, settings, PlayerPrefs in memory and loaded resources.</summary>
        public static void Reset()
        {
            foreach (GameObject go in AllObjects())
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            s_Roots.Clear(); s_Behaviours.Clear(); s_Coroutines.Clear(); s_PendingDestroys.Clear(); s_NextFrame.Clear();
            QuitRequested = false;
            Time.Reset();
            Application.Reset();
            PlayerPrefs.Reset();
            Resources.s_Cache.Clear();
            SceneManagement.SceneManager.s_Active = new SceneManagement.Scene();
        }

        // Runs an action at the start of the next frame (used for operations that complete on a later frame).
        internal static void NextFrame(Action a) { s_NextFrame.Add(a); }

        static bool Live(MonoBehaviour mb) { return !mb.m_Destroyed && mb.m_Enabled && mb.gameObject.activeInHierarchy; }

        internal static List<GameObject> Roots() { return new List<GameObject>(s_Roots); }
        internal static List<GameObject> AllObjects()
        {
            var list = new List<GameObject>();
            foreach (GameObject go in s_Roots) Collect(go, list);
            return list;
        }
        static void Collect(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform t in go.transform.m_Children) Collect(t.gameObject, list);
        }

        // Puts a new tree into the scene and wakes its active behaviours.
        internal static void Enter(GameObject root)
        {
            var tree = new List<GameObject>();
            Collect(root, tree);
            foreach (GameObject go in tree)
            {
                go.m_InScene = true;
                foreach (Component c in go.m_Components) if (c is MonoBehaviour mb) s_Behaviours.Add(mb);
            }
            if (root.transform.m_Parent == null) s_Roots.Add(root);
            if (root.activeInHierarchy) Walk(root, true, true);
        }

        internal static void Added(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            s_Behaviours.Add(mb);
            if (mb.gameObject.activeInHierarchy) Activate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.m_Awoken) { mb.m_Awoken = true; Send(mb, "Awake"); }
            if (mb.m_Enabled && !mb.m_Destroyed && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool active) { Walk(go, active, true); }

        static void Walk(GameObject go, bool active, bool root)
        {
            if (!root && !go.m_ActiveSelf) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_Destroyed) continue;
                if (active) Activate(mb);
                else
                {
                    if (mb.m_Awoken && mb.m_Enabled) Send(mb, "OnDisable");
                    StopCoroutines(mb, r => true);
                }
            }
            foreach (Transform t in go.transform.m_Children.ToArray()) Walk(t.gameObject, active, false);
        }

        /// <summary>
        /// A Transform passed here is left as it is, without the error Unity logs when asked to
        /// destroy a Transform.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Walk(go, false, true);
                var tree = new List<GameObject>();
                Collect(go, tree);
                foreach (GameObject g in tree)
                    foreach (Component c in g.m_Components.ToArray())
                        if (c is MonoBehaviour mb && mb.m_Awoken) Send(mb, "OnDestroy");
                foreach (GameObject g in tree)
                {
                    g.m_Destroyed = true;
                    foreach (Component c in g.m_Components)
                    {
                        c.m_Destroyed = true;
                        if (c is MonoBehaviour mb) { s_Behaviours.Remove(mb); StopCoroutines(mb, r => true); }
                    }
                }
                Transform p = go.transform.m_Parent;
                if (p != null) p.m_Children.Remove(go.transform);
                else s_Roots.Remove(go);
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour mb)
                {
                    if (mb.m_Awoken && mb.m_Enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnDisable");
                    if (mb.m_Awoken) Send(mb, "OnDestroy");
                    StopCoroutines(mb, r => true);
                    s_Behaviours.Remove(mb);
                }
                c.gameObject.m_Components.Remove(c);
                c.m_Destroyed = true;
            }
            else if (!(obj is Component)) obj.m_Destroyed = true;
        }

        // Calls a message method by name (private and inherited ones too); exceptions are logged as Unity does.
        internal static void Send(MonoBehaviour mb, string message)
        {
            MethodInfo m = FindMethod(mb.GetType(), message, 0);
            if (m == null) return;
            try
            {
                // Any message method that returns an IEnumerator, even Update, is started as a
                // coroutine here; Unity allows this only for some messages such as Start.
                if (m.Invoke(mb, null) is IEnumerator e) StartCoroutine(mb, e, null);
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException);
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            var key = (type, name, argCount);
            if (s_Methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == argCount) { found = m; break; }
            return s_Methods[key] = found;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
            c.m_Stack.Push(routine);
            s_Coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in s_Coroutines) if (c.m_Owner == (object)owner && match(c)) c.m_Done = true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done) continue;
                object w = c.m_Wait;
                bool ready;
                // Any other yielded value, null included, resumes on the next frame; there is no
                // fixed-update point to resume at, as there is in Unity.
                if (endOfFrame) ready = w is WaitForEndOfFrame;
                else if (w is WaitForEndOfFrame) ready = false;
                else if (w is WaitForSeconds) ready = Time.time >= c.m_WaitUntil;
                else if (w is Coroutine other) ready = other.m_Done;
                else if (w is AsyncOperation op) ready = op.isDone;
                else ready = Time.frameCount > c.m_WaitFrame;
                if (ready) Step(c);
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        // Runs a coroutine to its next yield; a yielded IEnumerator runs nested, its end resumes the outer one.
        static void Step(Coroutine c)
        {
            while (!c.m_Done)
            {
                if (c.m_Stack.Count == 0)
                {
                    // A coroutine waiting on this one goes on in the same frame.
                    c.m_Done = true;
                    foreach (Coroutine w in s_Coroutines.ToArray()) if (!w.m_Done && w.m_Wait == (object)c) Step(w);
                    return;
                }
                IEnumerator top = c.m_Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.m_Done = true; return; }
                if (!more) { c.m_Stack.Pop(); continue; }
                object cur = top.Current;
                if (cur is IEnumerator nested) { c.m_Stack.Push(nested); continue; }
                c.m_Wait = cur;
                c.m_WaitFrame = Time.frameCount;
                if (cur is WaitForSeconds ws) c.m_WaitUntil = Time.time + ws.m_Seconds;
                return;
            }
        }
    }
}
