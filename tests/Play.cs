using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game on the host's scene with its own saved-progress file, and records what the
/// stand-ins print.
/// </summary>
public abstract class Play : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
        Scene.Start(prefs);
    }

    /// <summary>
    /// A second start on the same saved progress.
    /// </summary>
    protected void Restart()
    {
        Scene.Start(prefs);
    }

    /// <summary>
    /// What the stand-ins printed since the last call.
    /// </summary>
    protected string Printed()
    {
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    /// <summary>
    /// Runs host commands; none may fail.
    /// </summary>
    protected void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            int before = output.GetStringBuilder().Length;
            Host.Run(command);
            string said = output.ToString().Substring(before);
            Assert.DoesNotContain("[error]", said);
        }
    }

    /// <summary>
    /// Starts level 1 and paints its twelve crops in three slides.
    /// </summary>
    protected void ClearLevelOne()
    {
        Run("call Canvas/Next Again", "swipe up", "swipe left", "swipe down");
    }

    /// <summary>
    /// Saves a value and starts again on it, as a later session of the game would.
    /// </summary>
    protected void RestartWith(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
        Restart();
    }

    protected static GameObject Find(string path)
    {
        return Host.Find(path);
    }

    protected static bool Shown(string path)
    {
        return Host.Find(path).activeInHierarchy;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }
}
