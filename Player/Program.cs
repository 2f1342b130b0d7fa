// The start: loads the map scene, runs the frame loop, turns typed commands into touches and clicks,
// and prints the screen through the engine stand-in's text renderer.
//   dotnet run --project Player [--seed N] [--save FILE] [commands-file]
// Commands (one a line): click NAME|PATH, drag C,R C,R ..., tap C,R, wait SECONDS, show, quit.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    const float Settle = 0.5f;

    static int Main(string[] args)
    {
        TextReader input = Console.In;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--seed" && i + 1 < args.Length) UnityEngine.Random.InitState(int.Parse(args[++i]));
            else if (args[i] == "--save" && i + 1 < args.Length) PlayerPrefs.Keep(args[++i]);
            else input = new StreamReader(args[i]);
        }
        Engine.Start("main");
        Console.Write(Engine.Render());
        string line;
        while ((line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "" || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            string screen = Command(line);
            Console.Write(screen);
            if (screen.Contains("[app] quit")) return 0;
        }
        return 0;
    }

    /// <summary>Runs one command as typed and returns the screen printed after it (tests call this too).</summary>
    public static string Command(string line)
    {
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string rest = line.Substring(words[0].Length).Trim();
        try
        {
            switch (words[0])
            {
                case "click":
                    string missed = Engine.Click(rest) ? "" : "(nothing to click at " + rest + ")\n";
                    Engine.Run(Settle);
                    return missed + Engine.Render();
                case "drag":
                case "tap":
                    Vector3[] cells = words.Skip(1).Select(Cell).ToArray();
                    for (int i = 0; i < cells.Length; i++) { Engine.Pointer(cells[i], true); Engine.Step(2); }
                    Engine.Pointer(cells[cells.Length - 1], false);
                    Engine.Step(1);
                    Engine.Run(Settle);
                    break;
                case "wait":
                    Engine.Run(float.Parse(rest, CultureInfo.InvariantCulture));
                    break;
                case "show":
                    break;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    return "commands: click NAME|PATH, drag C,R C,R ..., tap C,R, wait SECONDS, show, quit\n";
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is InvalidOperationException)
        {
            return "(" + e.Message + ")\n";
        }
        return Engine.Render();
    }

    /// <summary>The world point of a board cell typed as "C,R".</summary>
    public static Vector3 Cell(string cr)
    {
        string[] p = cr.Split(',');
        return Engine.CellToWorld(int.Parse(p[0]), int.Parse(p[1]));
    }
}
