// Stand-in of the Unity engine: scenes, Application, Screen, SleepTimeout, Time, Input.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal Scene(string name) { this.name = name ?? ""; }
        public string name { get; }
        public int buildIndex => PlayerLoop.buildScenes == null ? -1 : Array.IndexOf(PlayerLoop.buildScenes, name);
    }

    public static class SceneManager
    {
        internal static Scene active = new Scene("");
        internal static readonly List<(string name, LoadSceneMode mode, AsyncOperation op)> pending = new List<(string, LoadSceneMode, AsyncOperation)>();

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => pending.Add((sceneName, mode, new AsyncOperation()));
        internal static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            pending.Add((sceneName, LoadSceneMode.Single, op));
            return op;
        }

        /// <summary>Applies the scene loads requested since the last frame.</summary>
        internal static void ApplyPending()
        {
            while (pending.Count > 0)
            {
                var (name, mode, op) = pending[0];
                pending.RemoveAt(0);
                if (mode == LoadSceneMode.Single)
                {
                    foreach (var go in Engine.objects.ToArray())
                        if (go.transform.m_Parent == null && !go.m_Keep) Engine.DestroyNow(go);
                    active = new Scene(name);
                }
                op.m_Done = true;
                if (sceneLoaded == null) continue;
                foreach (UnityAction<Scene, LoadSceneMode> handler in sceneLoaded.GetInvocationList())
                {
                    try { handler(new Scene(name), mode); }
                    catch (Exception ex) { Engine.LogException(ex); }
                }
            }
        }
    }
}

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "GamePersistentData");
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Unlike Unity's Quit, which closes the player, this stub only sets a flag on PlayerLoop.
        /// </summary>
        public static void Quit() { PlayerLoop.quitRequested = true; }
        public static AsyncOperation LoadLevelAsync(int index) => SceneManagement.SceneManager.LoadSceneAsync(PlayerLoop.SceneName(index));
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 320f;
        public static int sleepTimeout { get; set; } = -2;
        /// <summary>
        /// The fullscreen argument is ignored in this stub, whereas Unity's SetResolution also
        /// switches the fullscreen mode.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Time
    {
        public static float deltaTime => PlayerLoop.frameDelta;
        /// <summary>
        /// Unity smooths this value over recent frames. This stub returns the raw frame delta.
        /// </summary>
        public static float smoothDeltaTime => PlayerLoop.frameDelta;
        public static float time => (float)Engine.time;
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressedThisFrame = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => pressedThisFrame.Contains(key);
    }
}
