/*
 * Builds a scene chosen by the first argument, then reads commands from standard input one line at
 * a time and turns each into host input (pointer position, mouse state, keys, typed text) followed
 * by one or more engine frames through Host.Frame. After each frame, Report prints any screen
 * change and the sounds played since the last report. shownScene and shownPlayed track what has
 * already been printed, so each screen change and each played sound appears once. Other commands
 * set game state directly or print Host's GUI items, draws or saved variables. An exception from a
 * command is printed, and reading goes on.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The start: builds a scene, then runs frames of the engine stand-in for the commands typed on
/// standard input, one a line, printing what happens.
/// </summary>
public static class Program
{
    /// <summary>
    /// Public and static, so assigning another writer sends all of the program's output there.
    /// </summary>
    public static TextWriter Out = Console.Out;

    /// <summary>
    /// -1 matches no screen index, so the first Report after Start always prints the current
    /// screen.
    /// </summary>
    private static int shownScene = -1;
    /// <summary>
    /// Index in Host.played of the next entry to print. Host.Reset empties that list, so Start must
    /// set this back to 0 along with it.
    /// </summary>
    private static int shownPlayed;
    /// <summary>
    /// Set only by the init callback in ServerTime, whose wait loop polls it.
    /// </summary>
    private static bool serverAnswered;

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "game");
        string line;
        // The loop ends at end of input (ReadLine gives null) or once Host.quit is set. Lines
        // still waiting after that are not read.
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            // As in Unity, a script's exception is printed and the frames go on.
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Out.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }

    /// <summary>Forgets everything and builds the scene of that name: game, ase or tool.</summary>
    public static void Start(string scene)
    {
        Host.Reset();
        // Host.Reset leaves loadLevel as it was, so a loader installed by a previous Ase scene is
        // replaced with a no-op here.
        Host.loadLevel = name => { };
        // Set again on every start because a platform command may have changed it.
        Application.platform = RuntimePlatform.LinuxPlayer;
        shownScene = -1;
        shownPlayed = 0;
        // Any name other than ase or tool builds the game scene.
        switch (scene)
        {
            case "ase": Scenes.Ase(); break;
            case "tool": Scenes.Tool(); break;
            default: Scenes.Game(); break;
        }
        Report();
    }

    private static void Frame()
    {
        Host.Frame();
        Report();
    }

    /// <summary>Prints a screen switch and the music and sounds played since the last report.</summary>
    private static void Report()
    {
        var screens = ScenesManager.instance;
        if (screens != null && screens.currentScene != shownScene)
        {
            shownScene = screens.currentScene;
            Out.WriteLine("screen " + shownScene + ": " + screens.scenes[shownScene].GetType().Name);
        }
        // Walks only the entries added since the last report, so each one is printed once.
        for (; shownPlayed < Host.played.Count; shownPlayed++)
        {
            var p = Host.played[shownPlayed];
            // Only NorriliaPlayMusic sets loop, so looped entries are music and one-shot entries
            // are sounds.
            Out.WriteLine((p.loop ? "music " : "sound ") + p.clip + " volume " + p.volume);
        }
    }

    /// <summary>A point of the 480x320 canvas, y down, as the pointer's screen position, y up.</summary>
    private static void Pointer(string x, string y)
    {
        var a = VSAnimation.instance;
        float cx = float.Parse(x, CultureInfo.InvariantCulture), cy = float.Parse(y, CultureInfo.InvariantCulture);
        // This inverts VSAnimation's canvas mapping. At 960x720 (ratio 2, offsetX 0, offsetY 20),
        // canvas (10, 50) becomes screen (20, 720 - (50 + 20) * 2 = 580). With no VSAnimation, the
        // numbers are taken as screen pixels and only y is flipped.
        Host.mousePosition = a == null ? new Vector3(cx, Screen.height - cy) : new Vector3((cx + a.offsetX) * a.ratioW, Screen.height - (cy + a.offsetY) * a.ratioH);
    }

    public static void Run(string line)
    {
        // A quoted span becomes one word without its quotes. For example, alert 0 "Quit now?" Yes
        // No gives five words. Everything else splits on whitespace.
        var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "frames":
                // Stops early if a frame sets Host.quit.
                for (var i = int.Parse(words[1]); i > 0 && !Host.quit; i--) Frame();
                break;
            case "click":
                // Two frames at the same point: the press frame records the rect in GUI.Button,
                // and the release frame then reports the click.
                Run("press " + words[1] + " " + words[2]);
                Run("release " + words[1] + " " + words[2]);
                break;
            case "press":
                Pointer(words[1], words[2]);
                // Frame clears mouseDown after one frame, but mouseHeld stays set until a release.
                Host.mouseDown = Host.mouseHeld = true;
                Frame();
                break;
            case "move":
                Pointer(words[1], words[2]);
                Frame();
                break;
            case "release":
                Pointer(words[1], words[2]);
                Host.mouseHeld = false;
                Host.mouseUp = true;
                Frame();
                break;
            case "key":
                // Key names are matched case-insensitively. Frame clears keysDown, so the key
                // counts for one frame only.
                Host.keysDown.Add(Enum.Parse<KeyCode>(words[1], true));
                Frame();
                break;
            case "touch":
                // No frame runs here: only the object's OnMouseDown handlers are called, then any
                // resulting screen change or sound is reported.
                if (!Host.Touch(words[1])) Out.WriteLine("no object " + words[1]);
                Report();
                break;
            case "type":
                // Words are rejoined with single spaces, so the original spacing is lost. A
                // literal \n in the input becomes a newline.
                Host.typed = string.Join(" ", words.Skip(1)).Replace("\\n", "\n");
                Frame();
                break;
            case "platform":
                Application.platform = Enum.Parse<RuntimePlatform>(words[1], true);
                break;
            case "scene":
                // Switches the screen without running a frame.
                ScenesManager.instance.currentScene = int.Parse(words[1]);
                Report();
                break;
            case "alert":
                // The sixth word is optional and defaults to an empty string. The callback prints
                // whichever button answers.
                VSGui.instance.AlertView(int.Parse(words[1]), words[2], words[3], btn => Out.WriteLine("alert answered: " + btn), words[4], words.Length > 5 ? words[5] : "");
                break;
            case "servertime":
                ServerTime(words.Length > 1 ? words[1] : null);
                break;
            case "lang":
                VSLocalization.instance.currenLang = Enum.Parse<LANGUAGE>(words[1], true);
                Out.WriteLine(VSLocalization.instance.comingSoon.Replace("\n", " ") + " / " + VSLocalization.instance.TXTL("exit", "question"));
                break;
            case "gui":
                // Newlines are escaped so each GUI item stays on one output line.
                foreach (var g in Host.gui) Out.WriteLine(g.kind + " " + g.rect + " " + g.text.Replace("\n", "\\n"));
                break;
            case "draws":
                foreach (var d in Host.draws)
                {
                    // m03, m13 and m23 are the translation. m00 and m11 equal the scale only when
                    // the draw has no rotation.
                    Out.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at ({1:F1}, {2:F1}, {3:F0}) scale ({4:F2}, {5:F2}) alpha {6:F2}",
                        d.texture, d.matrix.m03, d.matrix.m13, d.matrix.m23, d.matrix.m00, d.matrix.m11, d.color.a));
                }
                break;
            case "state":
                State();
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                Out.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    /// <summary>VSServerTime.init, then frames until its first callback, five seconds at most.</summary>
    private static void ServerTime(string url)
    {
        if (url != null) VSServerTime.instance.url = url;
        serverAnswered = false;
        VSServerTime.instance.init(
            (result, time) => { serverAnswered = true; Out.WriteLine("server time: " + result + " " + time); },
            time => Out.WriteLine("tick: " + time + " (" + VSServerTime.intTimeToString(time % 86400) + " UTC)"));
        // The answer comes over a real socket, so the wait is measured in wall-clock time rather
        // than frames. Frames keep running so waiting coroutines can resume. If no answer arrives
        // within five seconds, the command just returns.
        var clock = Stopwatch.StartNew();
        while (!serverAnswered && clock.ElapsedMilliseconds < 5000)
        {
            Frame();
            System.Threading.Thread.Sleep(1);
        }
    }

    private static void State()
    {
        Out.WriteLine("Music " + xGameVar.Music + " Son " + xGameVar.Son + " SonActif " + xGameVar.SonActif + " Audio " + xGameVar.Audio);
        Out.WriteLine("GameLanguage " + xGameVar.GameLanguage + " Language " + xGameVar.Language);
        Out.WriteLine("HighScore1-4 " + xGameVar.HighScore1 + " " + xGameVar.HighScore2 + " " + xGameVar.HighScore3 + " " + xGameVar.HighScore4);
        Out.WriteLine("GameType " + xGameVar.GameType + " GameActive " + xGameVar.GameActive);
        // The lines below need the game scene.
        if (GameManager.instance == null) return;
        Out.WriteLine("DifficultyLevel " + GameManager.instance.DifficultyLevel);
        Out.WriteLine("screen " + ScenesManager.instance.currentScene + ": " + ScenesManager.instance.scenes[ScenesManager.instance.currentScene].GetType().Name);
        foreach (var name in new[] { "Text_Exit", "Text_Oui", "Text_Non" })
        {
            // GameObject.Find gives null when no object has that name; the resulting exception is
            // printed by Main.
            Out.WriteLine(name + ": " + ((EasyFontTextMesh)GameObject.Find(name).GetComponent(typeof(EasyFontTextMesh))).Text);
        }
        Out.WriteLine("VSGui enabled: " + VSGui.instance.enabled);
    }
}
