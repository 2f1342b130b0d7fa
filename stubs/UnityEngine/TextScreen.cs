// Stand-in for the Unity engine's renderer (not engine API): the screen as text.
// The board grid (see Camera: one cell per textCellSize from textGridOrigin, row 0 at the bottom), each cell
// the code of the topmost visible sprite's object there, with a legend; then each active Text as
// "ObjectName: text" (a Toggle as "ObjectName: [x]" or "[ ]", an Image filled less than full as "ObjectName: sprite 40%")
// (neighbours of the same name share a line); the Animators' triggers and ints; the log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
    internal static class TextScreen
    {
        static Dictionary<string, string> codes = new Dictionary<string, string>();

        internal static string Render()
        {
            StringBuilder sb = new StringBuilder();
            List<GameObject> all = Engine.All(true);
            Camera cam = Camera.main;
            if (cam != null && cam.textGridOrigin != null && cam.textCellSize > 0) Grid(sb, all, cam);

            string lastName = null;
            foreach (Behaviour t in all.SelectMany(g => g.comps).Where(c => c is Text || c is Toggle || (c is Image && ((Image)c).fillAmount < 1)))
            {
                Image bar = t as Image;
                string text = t is Toggle ? (((Toggle)t).isOn ? "[x]" : "[ ]") : bar != null
                    ? (bar.sprite != null ? bar.sprite.name + " " : "") + Math.Round(Math.Max(0, bar.fillAmount) * 100) + "%" : ((Text)t).text;
                if (!t.live || string.IsNullOrWhiteSpace(text)) continue;
                text = text.Replace("\r", "").Replace("\n", " / ");
                string name = Plain(t.name);
                if (name == lastName) sb.Append(" | " + text);
                else sb.Append((lastName == null ? "" : "\n") + name + ": " + text);
                lastName = name;
            }
            if (lastName != null) sb.AppendLine();

            // Neighbours in the same state share an entry: "2..100:disable".
            List<Animator> anims = all.SelectMany(g => g.comps).OfType<Animator>().Where(a => a.live && a.Describe() != "").ToList();
            List<string> parts = new List<string>();
            for (int i = 0, j; i < anims.Count; i = j)
            {
                for (j = i + 1; j < anims.Count && anims[j].Describe() == anims[i].Describe(); j++) { }
                parts.Add(Plain(anims[i].name) + (j - i > 1 ? ".." + Plain(anims[j - 1].name) : "") + ":" + anims[i].Describe());
            }
            if (parts.Count > 0) sb.AppendLine("[anim] " + string.Join(" ", parts));

            foreach (string line in Engine.Log) sb.AppendLine(line);
            Engine.Log.Clear();
            return sb.ToString();
        }

        static void Grid(StringBuilder sb, List<GameObject> all, Camera cam)
        {
            int cols = cam.textColumns, rows = cam.textRows;
            GameObject[,] top = new GameObject[cols, rows];
            long[,] keys = new long[cols, rows];
            Vector3 o = cam.textGridOrigin.position;
            float s = cam.textCellSize;
            foreach (GameObject g in all)
            {
                SpriteRenderer r = g.GetComponent<SpriteRenderer>();
                if (r == null || r.sprite == null || r.color.a < 0.01f) continue;
                Vector3 p = g.t.position;
                int c = (int)Math.Round((p.x - o.x) / s), row = (int)Math.Round((p.y - o.y) / s);
                if (c < 0 || c >= cols || row < 0 || row >= rows) continue;
                long k = Engine.SortKey(g, cam);
                if (top[c, row] == null || k >= keys[c, row]) { top[c, row] = g; keys[c, row] = k; }
            }
            SortedDictionary<string, string> legend = new SortedDictionary<string, string>(StringComparer.Ordinal);
            sb.Append("   ");
            for (int c = 0; c < cols; c++) sb.Append(c.ToString().PadLeft(3));
            sb.AppendLine();
            for (int row = rows - 1; row >= 0; row--)
            {
                sb.Append(row.ToString().PadLeft(3));
                for (int c = 0; c < cols; c++)
                {
                    if (top[c, row] == null) { sb.Append("  ."); continue; }
                    string name = Plain(top[c, row].name), code = Code(name);
                    legend[code] = name;
                    sb.Append(" " + code);
                }
                sb.AppendLine();
            }
            sb.AppendLine(string.Join("  ", legend.Select(p => p.Key + "=" + p.Value)));
        }

        static string Plain(string name)
        {
            int i = name.IndexOf("(Clone)");
            return (i >= 0 ? name.Substring(0, i) : name).Trim();
        }

        /// <summary>A two-letter code per name, kept until Reset.</summary>
        static string Code(string name)
        {
            string code;
            if (codes.TryGetValue(name, out code)) return code;
            string n = name.Length > 0 ? name : "?";
            IEnumerable<string> tries = Enumerable.Range(1, Math.Max(0, n.Length - 1)).Select(i => char.ToUpper(n[0]) + n[i].ToString().ToLower())
                .Concat(Enumerable.Range(0, 36 * 36).Select(i => "" + char.ToUpper(n[0]) + "0123456789abcdefghijklmnopqrstuvwxyz"[i % 36]))
                .Concat(Enumerable.Range(0, 36 * 36).Select(i => "" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789"[i / 36] + "0123456789abcdefghijklmnopqrstuvwxyz"[i % 36]));
            code = tries.First(x => x.All(char.IsLetterOrDigit) && !codes.ContainsValue(x));
            return codes[name] = code;
        }

        internal static void Clear() { codes.Clear(); }
    }
}
