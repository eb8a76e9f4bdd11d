// Stands in for the Unity engine: its frame loop, game time, coroutines and scene loading.
using System;
using System.Collections;
using System.Linq;

namespace UnityEngine
{
    /// <summary>The engine's own part: runs frames as Unity's player loop does.</summary>
    public static class Engine
    {
        static int frame;

        public static void RunFrames(int count, float dt) {
            for (int f = 0; f < count; f++) {
                frame++;
                Time.deltaTime = dt * Time.timeScale;
                Time.time += Time.deltaTime;
                var behaviours = GameObject.scene.ToList().SelectMany(g => g.components.ToList()).OfType<MonoBehaviour>().ToList();
                foreach (MonoBehaviour b in behaviours) {
                    if (!b.gameObject.activeInHierarchy || !b.enabled) continue;
                    if (!b.started) { b.started = true; b.Send("Start"); }
                    if (b.gameObject.activeInHierarchy && b.enabled) b.Send("Update");
                }
                foreach (MonoBehaviour b in behaviours) {
                    foreach (Coroutine c in b.coroutines.ToList()) {
                        if (c.frame < frame && Time.time + 1e-5 >= c.time && b.coroutines.Remove(c)) Step(b, c.routine);
                    }
                }
            }
        }

        internal static Coroutine Step(MonoBehaviour owner, IEnumerator routine) {
            if (!routine.MoveNext()) return null;
            var wait = routine.Current as WaitForSeconds;
            var coroutine = new Coroutine { routine = routine, frame = frame, time = wait == null ? 0 : Time.time + wait.seconds };
            owner.coroutines.Add(coroutine);
            return coroutine;
        }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal int frame;
        internal double time;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Unlike Unity's public float Time.time, the clock here is an internal double, so game
        /// code cannot read it.
        /// </summary>
        internal static double time;

        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static void LoadLevel(string name) {
            SceneManagement.SceneManager.LoadScene(name);
        }

        public static void OpenURL(string url) {
            Console.WriteLine("OpenURL " + url);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The name of the scene last loaded, for the host to build.</summary>
        public static string loadedScene { get; private set; }

        /// <summary>
        /// Unlike Unity, which finishes a load on the next frame, this stub removes objects at once
        /// and builds no scene; OnDisable and OnDestroy are not sent.
        /// </summary>
        public static void LoadScene(string sceneName) {
            foreach (GameObject g in GameObject.scene.ToList()) {
                Transform root = g.transform;
                while (root.parent != null) root = root.parent;
                if (root.gameObject.kept) continue;
                g.destroyed = true;
                GameObject.scene.Remove(g);
            }
            loadedScene = sceneName;
        }
    }
}
