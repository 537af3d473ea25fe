// Stand-in for Unity's player loop and scene management: runs one frame at a time in a fixed
// step, in Unity's order, and carries out level loads with the host's builders.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Static lists shared with Object, Application and Time carry all run state. Frame advances
    /// the clocks by the step times timeScale, runs the callbacks and any due work in order, and
    /// then carries out a requested load. Load drops all pending work.
    /// </summary>
    public static class PlayerLoop
    {
        public const float step = 0.05f;

        /// <summary>
        /// The build list: level names in build order, each with the host's builder of its scene.
        /// </summary>
        public static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();

        /// <summary>
        /// The objects of the loaded level.
        /// </summary>
        public static readonly List<GameObject> scene = new List<GameObject>();
        private static readonly List<Pending> invokes = new List<Pending>();
        private static readonly List<Pending> routines = new List<Pending>();
        private static readonly List<Pending> destroys = new List<Pending>();
        private static int frameCount;
        private static int requestedLevel = -1;

        private class Pending
        {
            public MonoBehaviour behaviour;
            public string method;
            public IEnumerator routine;
            public Object target;
            public double due;
            public int frame;

            public bool Ready()
            {
                // The epsilon keeps sums of the 0.05 s step from missing a due time by a frame.
                return frame < frameCount && Time.now >= due - 1e-6;
            }
        }

        /// <summary>
        /// Clears the scene and builds level number index at once.
        /// </summary>
        public static void Load(int index)
        {
            foreach (GameObject gameObject in scene) MarkDestroyed(gameObject);
            scene.Clear();
            invokes.Clear();
            routines.Clear();
            destroys.Clear();
            requestedLevel = -1;
            Time.sinceLevelLoad = 0;
            Application.loadedLevel = index;
            Application.loadedLevelName = levels[index].Key;
            levels[index].Value();
        }

        internal static void Request(int index)
        {
            requestedLevel = index;
        }

        public static void Frame()
        {
            frameCount++;
            double delta = step * (double) Time.timeScale;
            Time.now += delta;
            Time.sinceLevelLoad += delta;

            List<MonoBehaviour> fresh = Behaviours().FindAll(b => !b.started);
            foreach (MonoBehaviour behaviour in fresh) behaviour.started = true;
            // Awake waits for the next frame and runs just before Start, unlike Unity, which calls
            // it on creation. Start also reaches disabled behaviours, which Unity skips until they
            // are enabled.
            foreach (MonoBehaviour behaviour in fresh) behaviour.Call("Awake");
            foreach (MonoBehaviour behaviour in fresh) behaviour.Call("Start");
            Send("Update");

            foreach (Pending invoke in invokes.FindAll(p => p.Ready()))
            {
                invokes.Remove(invoke);
                if (Live(invoke.behaviour)) invoke.behaviour.Call(invoke.method);
            }
            foreach (Pending routine in routines.FindAll(p => p.Ready()))
            {
                routines.Remove(routine);
                if (Live(routine.behaviour)) Resume(routine);
            }
            foreach (Pending destroy in destroys.FindAll(p => p.Ready()))
            {
                destroys.Remove(destroy);
                Remove(destroy.target);
            }

            Send("LateUpdate");
            GUI.BeginPass();
            Send("OnGUI");
            GUI.EndPass();
            Input.EndFrame();
            if (requestedLevel >= 0) Load(requestedLevel);
        }

        internal static void Schedule(MonoBehaviour behaviour, string method, float time)
        {
            invokes.Add(new Pending { behaviour = behaviour, method = method, due = Time.now + time });
        }

        internal static void DestroyAfter(Object target, float time)
        {
            destroys.Add(new Pending { target = target, due = Time.now + time });
        }

        /// <summary>
        /// Runs the coroutine up to its first yield now, as Unity does, then waits as it asks.
        /// </summary>
        internal static void Run(MonoBehaviour behaviour, IEnumerator routine)
        {
            Resume(new Pending { behaviour = behaviour, routine = routine });
        }

        private static void Resume(Pending pending)
        {
            if (!pending.routine.MoveNext()) return;
            WaitForSeconds wait = pending.routine.Current as WaitForSeconds;
            // Every yield but WaitForSeconds resumes on the next frame, so WaitForEndOfFrame and
            // nested coroutines do not wait as they do in Unity.
            pending.due = Time.now + (wait == null ? 0 : wait.seconds);
            pending.frame = frameCount;
            routines.Add(pending);
        }

        private static void Send(string message)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
                if (Live(behaviour) && behaviour.enabled) behaviour.Call(message);
        }

        private static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in scene.ToArray())
                foreach (Component component in gameObject.components)
                    if (component is MonoBehaviour) behaviours.Add((MonoBehaviour) component);
            return behaviours;
        }

        private static bool Live(Component component)
        {
            return !component.destroyed && !component.gameObject.destroyed;
        }

        private static void Remove(Object target)
        {
            GameObject gameObject = target as GameObject;
            if (gameObject != null)
            {
                MarkDestroyed(gameObject);
                scene.Remove(gameObject);
            }
            else
            {
                target.destroyed = true;
                ((Component) target).gameObject.components.Remove((Component) target);
            }
        }

        private static void MarkDestroyed(GameObject gameObject)
        {
            gameObject.destroyed = true;
            foreach (Component component in gameObject.components) component.destroyed = true;
        }
    }
}
