using System;
using UnityEngine;

// The start: dotnet run --project example [prefs file]. Reads one command a line; help lists them.
var host = new Host(args.Length > 0 ? args[0] : "prefs.txt");
Console.WriteLine("The menu (scene 0) is up. Type help for the commands.");
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    try
    {
        var shown = host.Run(line);
        if (shown.Length > 0) Console.WriteLine(shown);
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + e.Message);
    }
}
// The engine writes the prefs when the game quits.
PlayerPrefs.Save();
