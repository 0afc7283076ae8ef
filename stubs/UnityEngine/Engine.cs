// Stand-in for the Unity engine: time, input, screen, application and log, only the members the game's scripts call.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool _down;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && _down;
        }
    }

    // As in Unity, the screen's size may not be asked for while a component is constructed.
    public static class Screen
    {
        /// <summary>
        /// Always 1280 by 720 here, where Unity gives the actual screen size.
        /// </summary>
        public static int width
        {
            get { return Host._constructing ? throw new System.InvalidOperationException("Screen.width is not allowed in a constructor or field initializer; call it in Awake or Start") : 1280; }
        }

        public static int height
        {
            get { return Host._constructing ? throw new System.InvalidOperationException("Screen.height is not allowed in a constructor or field initializer; call it in Awake or Start") : 720; }
        }
    }

    public static class Application
    {
        public static string persistentDataPath = ".";
        public static int loadedLevel;
        internal static int _pendingLevel = -1;

        public static void LoadLevel(int index)
        {
            _pendingLevel = index;
        }

        public static void Quit()
        {
            Host.Quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
