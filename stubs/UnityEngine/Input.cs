// Stand-in for Unity's Input: keys and touches as the host sets them between frames.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Space,
        Escape
    }

    public struct Touch
    {
        public int fingerId { get; set; }

        /// <summary>
        /// Screen pixels, origin bottom-left.
        /// </summary>
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        private static readonly HashSet<string> held = new HashSet<string>();
        private static readonly HashSet<string> pressed = new HashSet<string>();
        private static readonly HashSet<string> released = new HashSet<string>();
        private static readonly List<Touch> fingers = new List<Touch>();

        public static Touch[] touches
        {
            get { return fingers.ToArray(); }
        }

        public static int touchCount
        {
            get { return fingers.Count; }
        }

        public static bool GetKey(string name)
        {
            return held.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key.ToString().ToLowerInvariant());
        }

        public static bool GetKeyUp(string name)
        {
            return released.Contains(name);
        }

        /// <summary>
        /// Holds or releases a key; the next frame sees it pressed or released.
        /// </summary>
        public static void SetKey(string name, bool down)
        {
            if (down && held.Add(name)) pressed.Add(name);
            if (!down && held.Remove(name)) released.Add(name);
        }

        /// <summary>
        /// Puts finger fingerId down at, or moves it to, x y.
        /// </summary>
        public static void SetTouch(int fingerId, float x, float y)
        {
            Touch touch = new Touch();
            touch.fingerId = fingerId;
            touch.position = new Vector2(x, y);
            int index = fingers.FindIndex(finger => finger.fingerId == fingerId);
            if (index >= 0) fingers[index] = touch;
            else fingers.Add(touch);
        }

        public static void Lift(int fingerId)
        {
            fingers.RemoveAll(touch => touch.fingerId == fingerId);
        }

        internal static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
        }
    }
}
