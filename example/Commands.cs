// The player's part: one command a line drives the engine stand-in, and `show` prints what the
// screen shows. See README.md for the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Example
{
    public static class Commands
    {
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        static Type Script(string name)
        {
            return typeof(score).Assembly.GetType(name) ?? throw new ArgumentException("no script " + name);
        }

        static float Number(string s) { return float.Parse(s, inv); }

        // Runs one command and returns what it prints.
        public static string Execute(string line)
        {
            string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (a.Length == 0 || a[0].StartsWith("#")) return "";
            switch (a[0])
            {
                case "frames":
                    for (int i = int.Parse(a[1]); i > 0 && !Engine.quitRequested; i--) Engine.Frame();
                    return "";
                case "show": return Show();
                case "click": GUI.Click(Number(a[1]), Number(a[2])); return "";
                case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), a[1])); return "";
                case "axis": Input.SetAxis(string.Join(" ", a, 1, a.Length - 2), Number(a[a.Length - 1])); return "";
                case "button": Input.SetButton(a[1], a[2] == "1"); return "";
                case "player": Scenes.playerController = Script(a[1]); return "";
                case "spawn":
                    Scenes.Spawn(a[1], Number(a[2]), Number(a[3]), a.Skip(4).Select(Script).ToArray());
                    return "";
                case "call":
                    string[] m = a[2].Split('.');
                    Component target = GameObject.Find(a[1]).GetComponent(Script(m[0]));
                    target.GetType().GetMethod(m[1]).Invoke(target, null);
                    return "";
                case "load":
                    Engine.LoadScene(int.TryParse(a[1], out int n) ? n : IndexOf(a[1]));
                    return "";
                default: throw new ArgumentException("unknown command " + a[0]);
            }
        }

        static int IndexOf(string name)
        {
            for (int i = 0; i <= 21; i++)
                if (string.Equals(Engine.SceneName(i), name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new ArgumentException("no scene " + name);
        }

        static string F(float f) { return (Math.Abs(f) < 0.05f ? 0f : f).ToString("0.#", inv); }

        public static string Show()
        {
            var o = new StringBuilder();
            o.Append("scene ").Append(Application.loadedLevel).Append(' ').Append(Engine.SceneName(Application.loadedLevel)).Append('\n');
            foreach (Drawn d in GUI.drawn)
                o.Append(d.kind).Append(' ').Append(F(d.rect.x)).Append(',').Append(F(d.rect.y)).Append(' ')
                 .Append(F(d.rect.width)).Append('x').Append(F(d.rect.height)).Append(" \"").Append(d.text.Replace("\n", "\\n")).Append("\"\n");
            var clones = new Dictionary<string, int>();
            foreach (GameObject g in Engine.Objects)
            {
                if (g.name.EndsWith("(Clone)"))
                {
                    clones[g.name] = clones.TryGetValue(g.name, out int c) ? c + 1 : 1;
                    continue;
                }
                Vector3 p = g.transform.position;
                o.Append(g.name).Append(" [").Append(g.tag).Append("] (").Append(F(p.x)).Append(", ").Append(F(p.y)).Append(", ").Append(F(p.z)).Append(')');
                if (g.GetComponent<Animator>() is Animator an)
                    foreach (string flag in an.On) o.Append(' ').Append(flag);
                if (g.GetComponent<Animation>()?.playing is string clip) o.Append(" playing ").Append(clip);
                if (g.transform is RectTransform rt) o.Append(" size ").Append(F(rt.sizeDelta.x)).Append('x').Append(F(rt.sizeDelta.y));
                if (g.GetComponent<LineRenderer>() is LineRenderer line) o.Append(" line ").Append(F(line.GetPosition(1).z));
                if (g.GetComponent<Renderer>() is Renderer r && !r.material.color.Equals(Color.white)) o.Append(" color ").Append(r.material.color);
                if (!g.activeInHierarchy) o.Append(" inactive");
                o.Append('\n');
            }
            foreach (var c in clones) o.Append(c.Key).Append(" x").Append(c.Value).Append('\n');
            return o.ToString();
        }
    }
}
