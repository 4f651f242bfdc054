// Stand-in for Unity's runtime services: Input, Screen, Time, Application, PlayerPrefs (kept in a
// file), Resources (files under the output's Resources/ folder), Debug, WWW (a real HTTP GET),
// WaitForEndOfFrame and the empty Text component.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    public enum RuntimePlatform
    {
        LinuxPlayer, IPhonePlayer, Android
    }

    public enum SystemLanguage
    {
        English, French, German, Italian, Spanish, Unknown
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Host.mousePosition; } }
        public static bool anyKey { get { return Host.mouseHeld || Host.keysDown.Count > 0; } }
        public static int touchCount { get { return Host.touchCount; } }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Host.mouseDown;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && Host.mouseHeld;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && Host.mouseUp;
        }

        public static bool GetKey(KeyCode key)
        {
            return Host.keysDown.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Host.keysDown.Contains(key);
        }
    }

    public static class Screen
    {
        public static int width = 480;
        public static int height = 320;
        public static bool fullScreen;
    }

    public static class Time
    {
        public const float deltaTime = 1 / 60f;
        public static float time { get { return (float)(Host.frameCount / 60.0); } }
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

        public static SystemLanguage systemLanguage = Enum.TryParse(CultureInfo.CurrentUICulture.Parent.EnglishName, out SystemLanguage l) ? l : SystemLanguage.Unknown;

        /// <summary>Destroys what DontDestroyOnLoad did not keep, then the host builds that scene.</summary>
        public static void LoadLevel(string name)
        {
            Host.LoadLevel(name);
        }

        /// <summary>Runs every OnApplicationQuit, then ends the host's loop.</summary>
        public static void Quit()
        {
            Host.Quit();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Host.logs.Add(message.ToString());
            Console.WriteLine(message);
        }
    }

    /// <summary>Integer settings kept in a file of key=value lines, so a later start reads them.</summary>
    public static class PlayerPrefs
    {
        public static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        private static Dictionary<string, int> Read()
        {
            if (!File.Exists(file)) return new Dictionary<string, int>();
            return File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        }

        public static bool HasKey(string key)
        {
            return Read().ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            int value;
            return Read().TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public class TextAsset : Object
    {
        public byte[] bytes;
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
    }

    public static class Resources
    {
        /// <summary>The file under Resources/ named path, or path plus one extension.</summary>
        public static Object Load(string path)
        {
            var full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            var dir = Path.GetDirectoryName(full);
            if (!File.Exists(full))
            {
                full = Directory.Exists(dir) ? Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(full)) : null;
            }
            if (full == null) return null;
            return new TextAsset { name = Path.GetFileName(path), bytes = File.ReadAllBytes(full) };
        }

        public static void UnloadAsset(Object asset)
        {
            ((TextAsset)asset).bytes = null;
        }
    }

    public sealed class WaitForEndOfFrame
    {
    }

    /// <summary>An HTTP GET that runs while the frames go on; a coroutine that yields it waits until it is done.</summary>
    public class WWW : IDisposable
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private readonly Task<string> task;

        public WWW(string url)
        {
            task = Get(url);
        }

        private static async Task<string> Get(string url)
        {
            using (var response = await client.GetAsync(url))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
        }

        public bool isDone { get { return task.IsCompleted; } }
        public string error { get { return task.IsFaulted ? task.Exception.GetBaseException().Message : null; } }
        public string text { get { return task.Status == TaskStatus.RanToCompletion ? task.Result : ""; } }

        /// <summary>The answer is read whole by then, so nothing is left to release.</summary>
        public void Dispose()
        {
        }
    }

    /// <summary>Empty component type that VSGui holds an array of.</summary>
    public class Text : Component
    {
    }
}
