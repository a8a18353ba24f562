using System;
using UnityEngine;

/// <summary>
/// Starts the game and runs the host's commands from standard input. Progress is kept in
/// playerprefs.txt in the working folder, and saved when the input ends.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene.Start("playerprefs.txt");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Host.Run(line);
        }
        // Unity writes PlayerPrefs when the game quits.
        PlayerPrefs.Save();
    }
}
