using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds a scene through example/'s own code on a 480x320 screen, with settings in a temp file.</summary>
public abstract class GameTest : IDisposable
{
    private static readonly string Prefs = Path.Combine(Path.GetTempPath(), "game-test-prefs-" + Environment.ProcessId + ".txt");
    private readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        File.Delete(Prefs);
        PlayerPrefs.file = Prefs;
        Screen.width = 480;
        Screen.height = 320;
        Application.systemLanguage = SystemLanguage.English;
        Program.Out = output;
    }

    public void Dispose()
    {
        File.Delete(Prefs);
    }

    protected string Start(string scene = "game")
    {
        output.GetStringBuilder().Clear();
        Program.Start(scene);
        return output.ToString();
    }

    /// <summary>Runs the example's commands and returns what they printed.</summary>
    protected string Run(params string[] lines)
    {
        output.GetStringBuilder().Clear();
        foreach (var line in lines)
        {
            Program.Run(line);
        }
        return output.ToString();
    }

    protected static int CurrentScreen { get { return ScenesManager.instance.currentScene; } }

    protected static string[] Drawn { get { return Host.draws.Select(d => d.texture).ToArray(); } }

    protected static Host.Draw Draw(string texture)
    {
        return Host.draws.Single(d => d.texture == texture);
    }

    protected static string[] Texts(string kind)
    {
        return Host.gui.Where(g => g.kind == kind).Select(g => g.text).ToArray();
    }
}
