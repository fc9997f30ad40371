// Stand-in for the Unity engine's immediate-mode GUI, with no renderer: what a frame draws is
// recorded (kind, rectangle on the screen after GUI.matrix, text) for the host to print, and a
// Button answers the click the host queued for the frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public readonly int width, height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public struct Drawn
    {
        public string kind, text;
        public Rect rect;
        public bool pressed;
    }

    public static class GUI
    {
        static Vector2? click;
        static List<Drawn> drawing = new List<Drawn>();

        public static Matrix4x4 matrix = Matrix4x4.identity;

        // What the last frame drew, in order.
        public static IReadOnlyList<Drawn> drawn { get; private set; } = new List<Drawn>();

        // A left click at a screen point, taken by the first button under it in the next frame.
        public static void Click(float x, float y) { click = new Vector2(x, y); }

        internal static void BeginFrame() { drawing = new List<Drawn>(); }

        internal static void EndFrame()
        {
            drawn = drawing;
            click = null;
        }

        static Drawn Record(string kind, Rect position, string text)
        {
            Vector3 min = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
            Vector3 max = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
            var d = new Drawn { kind = kind, text = text, rect = new Rect(min.x, min.y, max.x - min.x, max.y - min.y) };
            if (kind == "Button" && click.HasValue && d.rect.Contains(click.Value))
            {
                d.pressed = true;
                click = null;
            }
            drawing.Add(d);
            return d;
        }

        public static void Box(Rect position, string text) { Record("Box", position, text); }
        public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, text); }
        public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text); }
        public static bool Button(Rect position, string text, GUIStyle style) { return Record("Button", position, text).pressed; }
        public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, image ? image.name : ""); }
    }
}
