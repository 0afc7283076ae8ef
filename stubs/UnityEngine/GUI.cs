// Stand-in for the Unity engine: immediate-mode GUI that records what is drawn and answers a pressed button once,
// in the mouse-up event.
namespace UnityEngine
{
    public enum ScaleMode
    {
        StretchToFill
    }

    public enum EventType
    {
        MouseUp,
        Repaint,
        Layout
    }

    public class Event
    {
        public static Event current = new Event();
        public EventType type;
    }

    public class GUILayoutOption
    {
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static GUISkin skin;
        public static Matrix4x4 matrix;

        /// <summary>
        /// The rectangle and the mouse are ignored and the press is matched by text, unlike Unity,
        /// which hit-tests the mouse against the rectangle.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            Host.Drawn.Add("[" + text + "]");
            if (Event.current.type != EventType.MouseUp || Host.Pressed != text)
            {
                return false;
            }
            Host.Pressed = null;
            return true;
        }

        public static bool Button(Rect position, Texture image)
        {
            return Button(position, image.name);
        }

        public static void Label(Rect position, string text)
        {
            Host.Drawn.Add(text);
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Host.Drawn.Add("=" + text + "=");
            func(id);
            return clientRect;
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            Host.Drawn.Add("<" + image.name + ">");
        }
    }

    public static class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] options)
        {
            return GUI.Button(new Rect(), text);
        }

        public static void Label(string text)
        {
            Host.Drawn.Add(text);
        }

        /// <summary>
        /// Does nothing, unlike Unity, which confines the following layout controls to this
        /// rectangle.
        /// </summary>
        public static void BeginArea(Rect screenRect)
        {
        }

        public static void EndArea()
        {
        }

        public static void BeginVertical()
        {
        }

        public static void EndVertical()
        {
        }

        public static void Space(float pixels)
        {
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption();
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption();
        }
    }
}
