// The example program: registers the scenes, loads the main menu and runs the commands typed on stdin.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        EngineHost.LoadScene(0);
        string line;
        while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
            Commands.Execute(line);
    }
}
