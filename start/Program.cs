// The program's start, the host's part only: loads the first scene, runs frames on the engine stand-in
// (the log goes to stdout) and reads the player's input: click <objectName>, frames <n>, quit (or end of input).
using System;
using UnityEngine;

public static class Program
{
    const string Usage = "commands: click <objectName>, frames <n>, quit";
    static XLua.LuaEnv luaEnv;

    public static void Main()
    {
        luaEnv = new XLua.LuaEnv();
        luaEnv.DoFiles(System.IO.Path.Combine(Application.persistentDataPath, "lua"));
        Scenes.Open();
        EngineHost.RunFrames(300);
        Console.WriteLine(Usage);
        for (string line; !EngineHost.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit";)
        {
            var words = line.Trim().Split(' ', 2);
            if (words[0] == "frames" && words.Length == 2 && int.TryParse(words[1], out int n)) EngineHost.RunFrames(n);
            else if (words[0] == "click" && words.Length == 2)
            {
                var target = GameObject.Find(words[1].Trim());
                if (target != null) { Console.WriteLine("> click " + target.name); EngineHost.Click(target); }
                else Console.WriteLine("no active object named " + words[1].Trim());
            }
            else if (words[0] != "") Console.WriteLine(Usage);
        }
    }
}
