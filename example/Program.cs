using System;
using UnityEngine;

/// <summary>
/// The start: builds the scene, runs its first frame, then reads one command a line until quit or the end of input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene.Build();
        Engine.Frame();
        bool echo = Console.IsInputRedirected;
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            if (echo)
            {
                Console.WriteLine("> " + line);
            }
            Shell.Run(line);
        }
    }
}
