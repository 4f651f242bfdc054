// Stand-in for the Unity player loop. Not a Unity API: the host program drives frames through this
// class, sets the frame's input, and reads back what was drawn, played and logged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public class Draw
        {
            public string texture;
            public Color color;
            public Matrix4x4 matrix;
        }

        public class GuiItem
        {
            public string kind;
            public Rect rect;
            public string text;
        }

        public class Played
        {
            public string clip;
            public float volume;
            public bool loop;
        }

        internal class Invoke
        {
            public MonoBehaviour owner;
            public string method;
            public float next, rate;
        }

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public bool endOfFrame;
            public long frame;
        }

        internal static readonly List<Invoke> invokes = new List<Invoke>();
        private static List<Routine> routines = new List<Routine>();

        // This frame's input, set by the host before Frame().
        public static Vector3 mousePosition;
        public static bool mouseHeld, mouseDown, mouseUp;
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static int touchCount;
        /// <summary>Text typed into the focused text area during the next frame.</summary>
        public static string typed;

        public static readonly List<Draw> draws = new List<Draw>();
        public static readonly List<GuiItem> gui = new List<GuiItem>();
        public static readonly List<Played> played = new List<Played>();
        public static readonly List<string> logs = new List<string>();

        /// <summary>Builds the named scene when Application.LoadLevel is called.</summary>
        public static Action<string> loadLevel = name => { };
        public static bool quit;
        internal static long frameCount;

        /// <summary>Destroys every object and forgets all state, for a new start.</summary>
        public static void Reset()
        {
            foreach (var go in GameObject.all.ToArray()) Object.Destroy(go);
            GameObject.kept.Clear();
            invokes.Clear();
            routines.Clear();
            draws.Clear();
            gui.Clear();
            played.Clear();
            logs.Clear();
            keysDown.Clear();
            mouseHeld = mouseDown = mouseUp = quit = false;
            frameCount = 0;
            GUI.Reset();
        }

        private static IEnumerable<Behaviour> Live(Func<GameObject, bool> where = null)
        {
            return GameObject.all.Where(g => g.activeSelf && (where == null || where(g)))
                .SelectMany(g => g.components).OfType<Behaviour>().ToArray();
        }

        private static void Send(IEnumerable<Behaviour> targets, string message, Action before = null)
        {
            foreach (var b in targets)
            {
                if (!b.isLive || !b.Has(message)) continue;
                before?.Invoke();
                b.Call(message);
            }
        }

        /// <summary>One frame: Start/Update, coroutines and invokes, OnPostRender, OnGUI, end of frame.</summary>
        public static void Frame()
        {
            draws.Clear();
            gui.Clear();
            foreach (var b in Live())
            {
                if (!b.isLive) continue;
                // Unity runs the Start of every new script before any Update in a frame. This stub
                // instead runs each behaviour's Start just before its own Update, so one
                // component's Update can come before another component's Start in the same frame.
                if (b is MonoBehaviour && !b.started)
                {
                    b.started = true;
                    b.Call("Start");
                }
                if (b.isLive) b.Call("Update");
            }
            Resume(false);
            foreach (var i in invokes.ToArray())
            {
                while (invokes.Contains(i) && i.owner && Time.time + 1e-4f >= i.next)
                {
                    i.next += i.rate;
                    i.owner.Call(i.method);
                }
            }
            invokes.RemoveAll(i => !i.owner);
            Send(Live(g => g.GetComponent<Camera>() != null), "OnPostRender");
            // Unity may call OnGUI several times a frame, once per GUI event, whereas this stub
            // calls it exactly once.
            Send(Live(), "OnGUI", GUI.BeginCall);
            Resume(true);
            GUI.EndFrame();
            keysDown.Clear();
            mouseDown = mouseUp = false;
            typed = null;
            frameCount++;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner, routine = routine };
            Step(r);
            return new Coroutine();
        }

        /// <summary>As the engine does, a script's exception is logged and the frame goes on.</summary>
        internal static void Fault(Exception e)
        {
            Debug.Log(e.GetType().Name + ": " + e.Message);
        }

        private static void Step(Routine r)
        {
            try
            {
                if (!r.owner || !r.routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Fault(e);
                return;
            }
            r.endOfFrame = r.routine.Current is WaitForEndOfFrame;
            r.frame = frameCount;
            routines.Add(r);
        }

        private static void Resume(bool endOfFrame)
        {
            // Any yielded value other than WaitForEndOfFrame or an unfinished WWW resumes on the
            // next frame, whereas Unity honours timed waits.
            var due = routines.Where(r => r.endOfFrame == endOfFrame && (endOfFrame || r.frame < frameCount)).ToArray();
            foreach (var r in due)
            {
                var www = r.routine.Current as WWW;
                if (www != null && !www.isDone) continue;
                routines.Remove(r);
                Step(r);
            }
        }

        /// <summary>OnMouseDown on each component of the named object: the host touched it.</summary>
        public static bool Touch(string name)
        {
            var go = GameObject.Find(name);
            if (go == null) return false;
            Send(go.components.OfType<Behaviour>().ToArray(), "OnMouseDown");
            return true;
        }

        internal static void Quit()
        {
            Send(Live(), "OnApplicationQuit");
            quit = true;
        }

        internal static void LoadLevel(string name)
        {
            foreach (var go in GameObject.all.Where(g => !GameObject.kept.Contains(g)).ToArray()) Object.Destroy(go);
            loadLevel(name);
        }
    }
}
