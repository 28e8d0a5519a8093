// Stand-in of the Unity engine: the player loop the host drives. The one part that is not Unity API.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>Fixed delta per frame (Time.deltaTime).</summary>
        public static float frameDelta = 0.02f;
        /// <summary>Set by Application.Quit.</summary>
        public static bool quitRequested;
        /// <summary>The build's scene list: build index -> scene name (Application.LoadLevelAsync, Scene.buildIndex). Set by the host.</summary>
        public static string[] buildScenes = new string[0];

        /// <summary>Runs the [RuntimeInitializeOnLoadMethod] static methods of all loaded assemblies (BeforeSceneLoad ones first).</summary>
        public static void Boot()
        {
            var methods = new List<(MethodInfo, RuntimeInitializeLoadType)>();
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm != typeof(Object).Assembly && !asm.GetReferencedAssemblies().Any(a => a.Name == "UnityEngine")) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    foreach (var m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var a = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                        if (a != null && m.GetParameters().Length == 0) methods.Add((m, a.loadType));
                    }
            }
            foreach (var (m, _) in methods.OrderBy(x => x.Item2 == RuntimeInitializeLoadType.BeforeSceneLoad ? 0 : 1))
            {
                try { m.Invoke(null, null); }
                catch (TargetInvocationException ex) { Engine.LogException(ex.InnerException); }
            }
        }

        /// <summary>One frame: scene load, Start, Update, coroutines, physics, deferred destroys, time.</summary>
        public static void Step()
        {
            BeginFrame();
            foreach (var mb in Behaviours())
                if (mb.m_Started && mb.enabled && !mb.m_Destroyed && mb.gameObject.activeInHierarchy)
                    Engine.Call(mb, "Update");
            Engine.ResumeCoroutines();
            Physics.Step();
            Engine.FlushDestroys();
            Engine.time += frameDelta;
            Engine.frameCount++;
            Input.pressedThisFrame.Clear();
        }

        /// <summary>
        /// The start of a frame: a pending scene load, then Start of the behaviours that have not
        /// started. The host handles input after it, as Unity does; Step begins with it.
        /// </summary>
        public static void BeginFrame()
        {
            SceneManager.ApplyPending();
            for (int pass = 0; pass < 10; pass++)
            {
                bool any = false;
                foreach (var mb in Behaviours())
                    if (mb.m_Awoken && !mb.m_Started && mb.enabled && !mb.m_Destroyed && mb.gameObject.activeInHierarchy)
                    {
                        mb.m_Started = true; any = true;
                        Engine.Call(mb, "Start");
                    }
                if (!any) break;
            }
        }

        /// <summary>Steps frames until that much time passed (stops early if quitRequested).</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / frameDelta);
            if (frames == 0 && seconds > 0) frames = 1;
            for (int i = 0; i < frames && !quitRequested; i++) Step();
        }

        /// <summary>Input.GetKeyDown(key) is true during the next frame only.</summary>
        public static void PressKey(KeyCode key) { Input.pressedThisFrame.Add(key); }

        /// <summary>The editor-like filling of null inspector references, as done on prefabs.</summary>
        public static void FillReferences(GameObject go) { Inspector.Fill(go, 0); }

        internal static string SceneName(int index) =>
            buildScenes != null && index >= 0 && index < buildScenes.Length ? buildScenes[index] : throw new ArgumentException("Scene with build index " + index + " is not in the build settings (PlayerLoop.buildScenes).");

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in Engine.objects)
                if (go.activeInHierarchy)
                    foreach (var c in go.m_Components) if (c is MonoBehaviour mb) list.Add(mb);
            return list;
        }
    }
}
