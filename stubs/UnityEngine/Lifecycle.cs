// Stand-in of the Unity engine: the internal registry, lifecycle messages by reflection, destruction and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_Done;
        public bool isDone => m_Done;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitFor;          // Coroutine or AsyncOperation
        internal double waitUntil;        // scaled time
        internal int resumeFrame;
        internal bool done;
    }

    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();   // live scene + DontDestroyOnLoad objects
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static bool buildingTemplate;
        internal static double time;
        internal static int frameCount;

        // ---- reflection: the most derived declaration wins, private ones included ----
        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>paramCount -1: any of 0 or 1 parameters (physics messages may omit the argument).</summary>
        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            var key = (type, name, paramCount);
            if (methodCache.TryGetValue(key, out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (var m in t.GetMethods(Declared))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (paramCount >= 0 ? n == paramCount : n <= 1) { found = m; break; }
                }
                if (found != null) break;
            }
            methodCache[key] = found;
            return found;
        }

        /// <summary>Calls a message by name; exceptions are logged and swallowed, as Unity does.</summary>
        internal static void Call(MonoBehaviour mb, string name, object arg = null, bool hasArg = false)
        {
            var m = FindMethod(mb.GetType(), name, hasArg ? -1 : 0);
            if (m == null) return;
            try
            {
                object r = m.Invoke(mb, hasArg && ParamCount(m) == 1 ? new[] { arg } : null);
                if (r is IEnumerator e && mb.gameObject != null && mb.gameObject.activeInHierarchy) StartCoroutine(mb, e);
            }
            catch (TargetInvocationException ex) { LogException(ex.InnerException); }
            catch (ArgumentException ex) { LogException(ex); }
        }

        static readonly Dictionary<MethodInfo, int> paramCounts = new Dictionary<MethodInfo, int>();
        static int ParamCount(MethodInfo m)
        {
            if (!paramCounts.TryGetValue(m, out int n)) paramCounts[m] = n = m.GetParameters().Length;
            return n;
        }

        internal static void LogException(Exception ex) => Console.Error.WriteLine(ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace);

        // ---- activation ----
        internal static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (mb.m_Destroyed || mb.gameObject.m_Template) return;
            if (!mb.m_Awoken) { mb.m_Awoken = true; Call(mb, "Awake"); }
            if (mb.enabled && !mb.m_EnableCalled && !mb.m_Destroyed && mb.gameObject.activeInHierarchy) { mb.m_EnableCalled = true; Call(mb, "OnEnable"); }
        }
        internal static void Enable(MonoBehaviour mb)
        {
            if (!mb.m_EnableCalled) { mb.m_EnableCalled = true; Call(mb, "OnEnable"); }
        }
        internal static void Disable(MonoBehaviour mb)
        {
            if (mb.m_EnableCalled) { mb.m_EnableCalled = false; Call(mb, "OnDisable"); }
        }

        /// <summary>The object just became active in hierarchy: Awake/OnEnable on it and its active children, in hierarchy order.</summary>
        internal static void Activate(GameObject go)
        {
            if (go.m_Template || !go.activeInHierarchy) return;
            foreach (var c in go.m_Components.ToArray())
            {
                if (!go.activeInHierarchy) return;
                if (c is MonoBehaviour mb) AwakeAndEnable(mb);
            }
            foreach (var t in go.transform.m_Children.ToArray())
                if (t.gameObject.m_Active && go.activeInHierarchy) Activate(t.gameObject);
        }

        /// <summary>The object just left the active hierarchy: OnDisable, and its coroutines stop.</summary>
        internal static void Deactivate(GameObject go)
        {
            if (go.m_Template) return;
            foreach (var c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb)
                {
                    foreach (var co in coroutines) if (co.owner == mb) co.done = true;
                    Disable(mb);
                }
            foreach (var t in go.transform.m_Children.ToArray())
                if (t.gameObject.m_Active) Deactivate(t.gameObject);
        }

        // ---- destruction ----
        internal static void FlushDestroys()
        {
            while (pendingDestroy.Count > 0)
            {
                var list = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (var o in list) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.m_Destroyed) return;
            // Destroying a Transform reaches an empty branch below and does nothing, with no
            // message; Unity also refuses to destroy a Transform, but it logs an error telling the
            // caller to destroy the GameObject instead.
            if (o is GameObject go)
            {
                if (go.activeInHierarchy) Deactivate(go);
                go.transform.m_Parent?.m_Children.Remove(go.transform);
                go.transform.m_Parent = null;
                Kill(go);
            }
            else if (o is Transform) { }
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    foreach (var co in coroutines) if (co.owner == mb) co.done = true;
                    Disable(mb);
                    if (mb.m_Awoken) Call(mb, "OnDestroy");
                }
                c.m_Destroyed = true;
                c.gameObject?.m_Components.Remove(c);
            }
            else o.m_Destroyed = true;
        }

        static void Kill(GameObject go)
        {
            foreach (var c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && mb.m_Awoken && !mb.m_Destroyed) Call(mb, "OnDestroy");
            foreach (var t in go.transform.m_Children.ToArray()) Kill(t.gameObject);
            foreach (var c in go.m_Components) c.m_Destroyed = true;
            go.m_Destroyed = true;
            objects.Remove(go);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, root = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            co.waitFor = null; co.waitUntil = 0;
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception ex) { LogException(ex); co.done = true; break; }
                if (co.done) break;
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { co.done = true; break; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                if (y is Coroutine other && other.done) continue;
                co.resumeFrame = frameCount + 1;
                if (y is WaitForSeconds w) co.waitUntil = time + w.m_Seconds;
                else if (y is Coroutine || y is AsyncOperation) co.waitFor = y;
                return;
            }
            co.done = true;
        }

        internal static void ResumeCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner == null || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
                if (frameCount < co.resumeFrame || time < co.waitUntil - 1e-6) continue;
                if (co.waitFor is Coroutine c && !c.done) continue;
                if (co.waitFor is AsyncOperation op && !op.isDone) continue;
                Advance(co);
            }
            coroutines.RemoveAll(c => c.done);
        }
    }
}
