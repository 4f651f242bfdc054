// Stand-in for Unity's immediate-mode GUI (GUI, GUIStyle, GUIStyleState, GUIContent, GUISkin,
// Font, TextAnchor). Nothing is rendered: each call is kept in Host.gui so the host can print it,
// and Button and TextArea answer the host's mouse and typed text.
namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight
    }

    public class Font : Object
    {
    }

    public class GUIStyleState
    {
        public Color textColor;
        public Texture2D background;
    }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
        public Font font;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin
    {
        public GUIStyle box = new GUIStyle();
    }

    public class GUIContent
    {
        public static GUIContent none { get { return new GUIContent(); } }
        public string text = "";
    }

    public static class GUI
    {
        private static Rect? pressed, focused;

        public static bool enabled = true;
        public static int depth;
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static GUISkin skin = new GUISkin();

        internal static void Reset()
        {
            pressed = focused = null;
            skin = new GUISkin();
        }

        internal static void BeginCall()
        {
            enabled = true;
            matrix = Matrix4x4.identity;
        }

        internal static void EndFrame()
        {
            if (Host.mouseUp) pressed = null;
        }

        private static Vector2 Mouse()
        {
            return new Vector2(Host.mousePosition.x, Screen.height - Host.mousePosition.y);
        }

        private static void Keep(string kind, Rect rect, string text)
        {
            Host.gui.Add(new Host.GuiItem { kind = kind, rect = rect, text = text });
        }

        /// <summary>True in the frame the mouse is released inside, after being pressed inside.</summary>
        public static bool Button(Rect rect, string text)
        {
            Keep(enabled ? "Button" : "Button (disabled)", rect, text);
            if (!enabled || !rect.Contains(Mouse())) return false;
            if (Host.mouseDown) pressed = rect;
            return Host.mouseUp && pressed.Equals(rect);
        }

        public static void Box(Rect rect, GUIContent content)
        {
            Keep("Box", rect, content.text);
        }

        public static void Box(Rect rect, string text)
        {
            Keep("Box", rect, text);
        }

        public static void Label(Rect rect, string text)
        {
            Keep("Label", rect, text);
        }

        public static void Label(Rect rect, string text, GUIStyle style)
        {
            Keep("Label", rect, text);
        }

        /// <summary>A press inside gives it focus; the host's typed text then goes into it.</summary>
        public static string TextArea(Rect rect, string text)
        {
            if (Host.mouseDown) focused = rect.Contains(Mouse()) ? rect : (Rect?)null;
            if (focused.Equals(rect) && Host.typed != null) text += Host.typed;
            Keep("TextArea", rect, text);
            return text;
        }
    }
}
