/*
 * Loads the level named by the first argument, then treats each further argument as --reset, a
 * key=value to save, or a key to print, and finally checks whether Destructor removes a new
 * object.
 */
#:project ../Scripts.csproj
// Plays the engine's part for both scripts.
using System;
using System.Threading;
using UnityEngine;

LpdSerializer level = new LpdSerializer(args[0]);
level.LoadFileData();
foreach (string arg in args[1..])
{
    try
    {
        int equals = arg.IndexOf('=');
        if (arg == "--reset")
        {
            // LoadFileData refuses a second load, so the data is cleared first and then read
            // again.
            level.ResetData();
            level.LoadFileData();
        }
        else if (equals >= 0)
            level.SaveByPath(arg.Substring(0, equals), arg.Substring(equals + 1));
        else
            Console.WriteLine(arg + ": " + (level.getByPath(arg) ?? "(none)"));
    }
    catch (ArgumentException e)
    {
        Console.WriteLine(e.Message);
    }
}

// At ten times speed a 30 s delay takes 3 s, which the 3.5 s sleep outlasts.
Time.timeScale = 10;
GameObject obj = new GameObject();
obj.AddComponent<Destructor>().Start();
Console.WriteLine("after Start: " + (obj ? "alive" : "gone"));
Thread.Sleep(3500);
Console.WriteLine("after 30 s of game time: " + (obj ? "alive" : "gone"));
