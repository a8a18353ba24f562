using System;

/// <summary>
/// Starts the game and runs the host's commands from standard input. Progress is kept in
/// playerprefs.txt in the working folder.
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
    }
}
