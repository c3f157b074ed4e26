// The program's start, the host's part only: loads the first scene, runs frames on the engine stand-in
// (the log goes to stdout) and reads the player's input: click <objectName>, drag <point> <point>... [frames],
// frames <n>, quit (or end of input).
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    const string Usage = "commands: click <objectName>, drag <objectName[:dx,dy]> <objectName[:dx,dy]>... [frames], frames <n>, quit";
    static XLua.LuaEnv luaEnv;

    /// One Lua environment for the program's life, which runs the Lua files (hotfix patches) of <persistentDataPath>/lua.
    public static XLua.LuaEnv StartLua()
    {
        luaEnv = new XLua.LuaEnv();
        luaEnv.DoFiles(System.IO.Path.Combine(Application.persistentDataPath, "lua"));
        return luaEnv;
    }

    public static void Main()
    {
        StartLua();
        Scenes.Open();
        EngineHost.RunFrames(300);
        Console.WriteLine(Usage);
        for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
        {
            var words = line.Trim().Split(' ', 2);
            if (words[0] == "frames" && words.Length == 2 && int.TryParse(words[1], out int n)) EngineHost.RunFrames(n);
            else if (words[0] == "click" && words.Length == 2)
            {
                var target = GameObject.Find(words[1].Trim());
                if (target != null) { Console.WriteLine("> click " + target.name); EngineHost.Click(target); }
                else Console.WriteLine("no active object named " + words[1].Trim());
            }
            else if (words[0] == "drag" && words.Length == 2) Drag(words[1].Split(' ', StringSplitOptions.RemoveEmptyEntries));
            else if (words[0] != "") Console.WriteLine(Usage);
        }
    }

    // Presses at the first point, moves through the others (frames each, 10 by default) and releases. A point is
    // an object's screen point, moved by dx,dy pixels if given.
    static void Drag(string[] args)
    {
        int frames;
        if (args.Length > 2 && int.TryParse(args[^1], out frames)) args = args[..^1];
        else frames = 10;
        var points = new Vector2[args.Length];
        for (int p = 0; p < args.Length; p++)
        {
            var parts = args[p].Split(':');
            var target = GameObject.Find(parts[0]);
            if (target == null) { Console.WriteLine("no active object named " + parts[0]); return; }
            points[p] = EngineHost.ScreenPointOf(target);
            if (parts.Length > 1)
            {
                var d = Array.ConvertAll(parts[1].Split(','), x => float.Parse(x, CultureInfo.InvariantCulture));
                points[p] += new Vector2(d[0], d[1]);
            }
        }
        if (points.Length < 2) { Console.WriteLine(Usage); return; }
        Console.WriteLine("> drag " + string.Join(" ", args));
        EngineHost.SetMousePosition(points[0]);
        EngineHost.MouseDown();
        EngineHost.Step();
        for (int p = 1; p < points.Length; p++)
            for (int i = 1; i <= frames; i++)
            {
                EngineHost.SetMousePosition(Vector2.Lerp(points[p - 1], points[p], (float)i / frames));
                EngineHost.Step();
            }
        EngineHost.MouseUp();
        EngineHost.Step();
    }
}
