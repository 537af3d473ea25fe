// Stand-in for Unity's immediate-mode GUI: nothing is drawn; each OnGUI pass records what it
// would draw, and a button answers the click that the host gave this frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle
    {
        Normal,
        Bold
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState hover = new GUIStyleState();
        public GUIStyleState active = new GUIStyleState();
        public int fontSize;
        public Font font;
        public FontStyle fontStyle;
    }

    public class GUISkin : Object
    {
    }

    public static class GUI
    {
        public static GUISkin skin;

        /// <summary>
        /// What the last OnGUI pass drew: texture names, button background names and box texts.
        /// </summary>
        public static readonly List<string> drawn = new List<string>();

        private static readonly List<Vector2> groups = new List<Vector2>();
        private static Vector2? click;
        private static Vector2? pendingClick;

        /// <summary>
        /// A click at x y, origin top-left, for the next frame's OnGUI pass.
        /// </summary>
        public static void Click(float x, float y)
        {
            pendingClick = new Vector2(x, y);
        }

        internal static void BeginPass()
        {
            drawn.Clear();
            groups.Clear();
            click = pendingClick;
            pendingClick = null;
        }

        internal static void EndPass()
        {
            click = null;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            drawn.Add(image == null ? "(none)" : image.name);
        }

        public static void Box(Rect position, string text, GUIStyle style)
        {
            drawn.Add(text);
        }

        /// <summary>
        /// True for the first button whose rectangle holds this frame's click.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add(style.normal.background == null ? text : style.normal.background.name);
            Vector2 offset = Offset();
            Rect onScreen = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
            if (click == null || !onScreen.Contains(click.Value)) return false;
            click = null;
            return true;
        }

        public static void BeginGroup(Rect position)
        {
            Vector2 offset = Offset();
            groups.Add(new Vector2(offset.x + position.x, offset.y + position.y));
        }

        public static void EndGroup()
        {
            groups.RemoveAt(groups.Count - 1);
        }

        private static Vector2 Offset()
        {
            return groups.Count == 0 ? new Vector2() : groups[groups.Count - 1];
        }
    }
}
