// Stands in for the engine's value types: vectors, rects, colours, textures and styles.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }

        public float xMax { get { return x + width; } }
        public float yMax { get { return y + height; } }

        public bool Contains(Vector3 p)
        {
            return p.x >= x && p.x < xMax && p.y >= y && p.y < yMax;
        }

        public override string ToString()
        {
            return "(" + x + "," + y + " " + width + "x" + height + ")";
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }

        public override string ToString()
        {
            // Gives hex without alpha, unlike Unity, which prints RGBA components.
            return "#" + ((int)(r * 255)).ToString("X2") + ((int)(g * 255)).ToString("X2") + ((int)(b * 255)).ToString("X2");
        }
    }

    /// <summary>A blank texture: nothing but its name and size.</summary>
    public class Texture2D : Object
    {
        public int width, height;

        public Texture2D(int width, int height)
        {
            this.width = width; this.height = height;
        }
    }

    public class GUIStyleState
    {
        public Color textColor = Color.white;
    }

    public enum TextAnchor { UpperLeft, MiddleLeft, MiddleCenter }

    public class GUIStyle
    {
        public static GUIStyle none = new GUIStyle();

        public string name;
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
        public TextAnchor alignment;
    }
}

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text;
    }

    /// <summary>Loads what the game ships in its Resources folder, found beside the program.</summary>
    public static class Resources
    {
        /// <summary>
        /// Unlike Unity, which loads assets packed into the build and can return any asset type,
        /// this stub reads the first file on disk matching path with any extension and always
        /// returns its text as a TextAsset.
        /// </summary>
        public static Object Load(string path)
        {
            string dir = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources", System.IO.Path.GetDirectoryName(path));
            if (!System.IO.Directory.Exists(dir)) return null;
            foreach (string file in System.IO.Directory.GetFiles(dir, System.IO.Path.GetFileName(path) + ".*"))
            {
                return new TextAsset { name = path, text = System.IO.File.ReadAllText(file) };
            }
            return null;
        }
    }
}
