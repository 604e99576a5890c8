// Stand-in for the Unity engine, which can't be had here: the frame loop, taps and coroutines
// that the example and the tests drive (the host's part), with the engine's static services.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator routine; public double wake; public int frame; }

        public const float Step = 0.02f;
        internal static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
        static GameObject held;
        static double time;
        static int frame;

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Step); i > 0; i--) Frame(Step);
        }

        // One frame: Awake, then Start, once each; triggers; Update; the coroutines whose time has come.
        public static void Frame(float seconds = Step)
        {
            Time.deltaTime = seconds;
            time += seconds;
            frame++;
            var scripts = Live().OfType<MonoBehaviour>().ToList();
            // Awake and Start run on the next frame here, whereas Unity calls Awake as soon as a
            // component is added to an active object; all Awakes still come before any Start.
            foreach (var script in scripts.Where(s => !s.awoken)) { script.awoken = true; Call(script, "Awake"); }
            // Start also runs for disabled scripts, which Unity skips until they are enabled.
            foreach (var script in scripts.Where(s => !s.started)) { script.started = true; Call(script, "Start"); }
            var boxes = Live().OfType<BoxCollider>().Where(c => c.enabled).ToList();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    // Any two enabled, overlapping boxes get OnTriggerEnter once until they part,
                    // with no trigger flag or Rigidbody needed as in Unity, and no OnTriggerExit
                    // is sent.
                    if (!boxes[i].Overlaps(boxes[j])) touching.Remove((boxes[i], boxes[j]));
                    else if (touching.Add((boxes[i], boxes[j])))
                    {
                        Send(boxes[i].gameObject, "OnTriggerEnter", boxes[j]);
                        Send(boxes[j].gameObject, "OnTriggerEnter", boxes[i]);
                    }
                }
            foreach (var script in scripts.Where(s => s.enabled && s.gameObject.activeInHierarchy && !s.destroyed)) Call(script, "Update");
            routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
            foreach (var routine in routines.Where(r => r.frame < frame && r.wake <= time + 1e-3).ToList())
                if (routines.Contains(routine)) Resume(routine);
        }

        // A tap at a screen point: the object whose enabled Collider holds it gets OnMouseDown.
        public static void Press(Vector3 point)
        {
            Input.mousePosition = point;
            // The first box in object order whose x and y span holds the point gets the tap; no
            // camera ray or depth is used.
            held = Live().OfType<BoxCollider>().FirstOrDefault(c => c.enabled && c.Holds(point))?.gameObject;
            if (held != null) Send(held, "OnMouseDown");
        }

        public static void Drag(Vector3 point)
        {
            Input.mousePosition = point;
            if (held != null) Send(held, "OnMouseDrag");
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var started = new Routine { owner = owner, routine = routine };
            routines.Add(started);
            Resume(started);
        }

        static void Resume(Routine r)
        {
            if (!r.routine.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            r.wake = time + ((r.routine.Current as WaitForSeconds)?.seconds ?? 0);
        }

        internal static void Clear()
        {
            routines.Clear();
            touching.Clear();
            held = null;
        }

        static List<Component> Live() => SceneManager.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();

        // Calls the method on each component of the object; tells whether any had it.
        internal static bool Send(GameObject target, string methodName, params object[] args)
        {
            bool received = false;
            foreach (var component in target.components.ToArray()) received |= Call(component, methodName, args);
            return received;
        }

        // Calls the method of that name, public or private, as the engine calls a script's messages.
        internal static bool Call(Component target, string methodName, params object[] args)
        {
            var method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            return method != null;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        // There is no browser: the address is printed.
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class WWW
    {
        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }

    // Held in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }
}
