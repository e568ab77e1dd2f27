// Stand-in for the Unity engine (written from the game's calls): Input with no input device (no key
// or button is ever pressed), the Screen size the host sets (default 1024x768), and immediate-mode
// GUI controls that are never clicked or edited.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    public enum IMECompositionMode
    {
        On,
        Off
    }

    public static class Input
    {
        public static Vector3 mousePosition
        {
            get { return Vector3.zero; }
        }

        public static IMECompositionMode imeCompositionMode { get; set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return false;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return false;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return false;
        }
    }

    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }

        static Screen()
        {
            SetDefaults();
        }

        internal static void SetDefaults()
        {
            width = 1024;
            height = 768;
        }
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text)
        {
            return false;
        }

        public static string TextField(Rect position, string text)
        {
            return text;
        }
    }
}
