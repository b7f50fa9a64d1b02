// Stands in for the engine's immediate-mode GUI: nothing is rendered; each OnGUI pass records
// what it drew at screen positions, answers a pending click and takes typed text.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>One thing an OnGUI pass drew: a window, label, button, field or texture.</summary>
    public class Drawn
    {
        public string kind;
        public Rect rect;
        public string text;
        public int window;
        public Color color;
        public string style;
        public bool focused;

        public override string ToString()
        {
            return kind + " \"" + text + "\" " + rect + (kind == "label" ? " " + color : "") + (string.IsNullOrEmpty(style) ? "" : " " + style) + (focused ? " [typing]" : "");
        }
    }

    public class GUI
    {
        public delegate void WindowFunction(int id);

        internal static List<Drawn> drawn = new List<Drawn>();
        private static List<Drawn> pass = new List<Drawn>();
        internal static Vector3? pendingClick;
        internal static string pendingText;
        private static Vector3? click;
        private static string text;
        private static Rect? keyboardFocus;

        // Origins of the windows and groups that are open, and their clip rects, in screen space.
        private static readonly Stack<Vector3> origins = new Stack<Vector3>();
        private static readonly Stack<Rect> clips = new Stack<Rect>();
        private static int window = -1;

        internal static void BeginPass()
        {
            pass = new List<Drawn>();
            click = pendingClick;
            pendingClick = null;
            text = pendingText;
            pendingText = null;
            origins.Clear();
            clips.Clear();
            origins.Push(Vector3.zero);
            clips.Push(new Rect(0, 0, Screen.width, Screen.height));
            window = -1;
            windows.Clear();
            if (click.HasValue) keyboardFocus = null;
        }

        internal static void EndPass()
        {
            drawn = pass;
        }

        internal static void Reset()
        {
            drawn = new List<Drawn>();
            pendingClick = null;
            pendingText = null;
            keyboardFocus = null;
        }

        private static Rect ToScreen(Rect r)
        {
            Vector3 o = origins.Peek();
            return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
        }

        private static bool Visible(Rect s)
        {
            Rect c = clips.Peek();
            return s.x < c.xMax && s.xMax > c.x && s.y < c.yMax && s.yMax > c.y;
        }

        private static bool Clicked(Rect s)
        {
            return click.HasValue && s.Contains(click.Value) && clips.Peek().Contains(click.Value);
        }

        private static Drawn Record(string kind, Rect r, string t, GUIStyle style)
        {
            Rect s = ToScreen(r);
            Drawn d = new Drawn { kind = kind, rect = s, text = t, window = window, color = style == null ? Color.white : style.normal.textColor, style = kind == "button" && style != null ? style.name : null };
            if (Visible(s)) pass.Add(d);
            return d;
        }

        private static void Push(Rect s)
        {
            Rect c = clips.Peek();
            float x = System.Math.Max(s.x, c.x), y = System.Math.Max(s.y, c.y);
            clips.Push(new Rect(x, y, System.Math.Max(0, System.Math.Min(s.xMax, c.xMax) - x), System.Math.Max(0, System.Math.Min(s.yMax, c.yMax) - y)));
            origins.Push(new Vector3(s.x, s.y, 0));
        }

        private static void Pop()
        {
            if (origins.Count > 1)
            {
                origins.Pop();
                clips.Pop();
            }
        }

        // As in the engine, a window's function runs after the OnGUI code that placed the window.
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string title, GUIStyle style)
        {
            Rect s = ToScreen(clientRect);
            windows.Add(() =>
            {
                window = id;
                // The title argument is ignored in this stub: the recorded window carries the id
                // as its text, whereas Unity draws the title in the window's title bar.
                Push(Record("window", s, id.ToString(), style).rect);
                func(id);
                Pop();
                window = -1;
            });
            return clientRect;
        }

        private static readonly List<System.Action> windows = new List<System.Action>();

        internal static void DrawWindows()
        {
            List<System.Action> placed = new List<System.Action>(windows);
            windows.Clear();
            origins.Clear();
            clips.Clear();
            origins.Push(Vector3.zero);
            clips.Push(new Rect(0, 0, Screen.width, Screen.height));
            foreach (System.Action draw in placed) draw();
        }

        /// <summary>
        /// This does nothing in this stub, so windows keep the order in which they were placed,
        /// unlike Unity, which moves the given window in front of the others.
        /// </summary>
        public static void BringWindowToFront(int windowID)
        {
        }

        public static void BeginGroup(Rect position)
        {
            Push(ToScreen(position));
        }

        public static void EndGroup()
        {
            Pop();
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Record("label", position, text, style);
        }

        public static void DrawTexture(Rect position, Texture2D image)
        {
            Record("texture", position, image == null ? "" : image.name, null);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Clicked(Record("button", position, text, style).rect);
        }

        public static string TextArea(Rect position, string text, int maxLength, GUIStyle style)
        {
            return Field(position, text, maxLength, style, null);
        }

        public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style)
        {
            return Field(position, password, maxLength, style, maskChar);
        }

        private static string Field(Rect position, string value, int maxLength, GUIStyle style, char? mask)
        {
            Rect s = ToScreen(position);
            if (Clicked(s)) keyboardFocus = s;
            bool focused = keyboardFocus.HasValue && keyboardFocus.Value.Equals(s);
            if (focused && text != null)
            {
                // Typed text replaces the whole value here, cut to maxLength, unlike Unity, which
                // inserts the typed characters at the cursor within the existing text.
                value = text.Length > maxLength ? text.Substring(0, maxLength) : text;
                text = null;
            }
            Record("field", position, mask.HasValue ? new string(mask.Value, value.Length) : value, style).focused = focused;
            return value;
        }
    }
}
