// Stands in for the Unity engine: the player loop, time, input, saved settings and the application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static Action<int> load;
        static List<(IEnumerator, double)> routines = new List<(IEnumerator, double)>();
        static double clock;

        public static void Frame()
        {
            clock += Time.timeScale / 60.0;
            foreach (MonoBehaviour b in Scripts())
            {
                if (!b.started && Live(b))
                {
                    b.started = true;
                    b.Call("Start");
                }
            }
            foreach (MonoBehaviour b in Scripts())
                if (Live(b)) b.Call("Update");
            foreach (MonoBehaviour b in Scripts())
                if (Live(b)) b.Call("LateUpdate");
            // Routines resume after LateUpdate here, whereas Unity resumes yield null and
            // WaitForSeconds after Update and before LateUpdate.
            foreach (var r in routines.ToList())
            {
                if (clock + 1e-9 >= r.Item2)
                {
                    routines.Remove(r);
                    Run(r.Item1);
                }
            }
            foreach (Animation a in objects.SelectMany(o => o.components).OfType<Animation>())
                if (Live(a) && a.playing != null) a[a.playing].time += Time.deltaTime * a[a.playing].speed;
            if (Application.next >= 0)
            {
                int level = Application.next;
                Application.next = -1;
                objects.Clear();
                routines.Clear();
                load(level);
            }
        }

        internal static void Run(IEnumerator e)
        {
            if (e.MoveNext()) routines.Add((e, clock + ((e.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        static bool Live(Behaviour b)
        {
            return b.enabled && b.gameObject.activeInHierarchy;
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime
        {
            // Fixed at a sixtieth of a second times timeScale; Unity measures the real duration of
            // the last frame.
            get { return timeScale / 60; }
        }
    }

    public enum KeyCode
    {
        None,
        UpArrow,
        DownArrow,
        LeftArrow,
        RightArrow
    }

    public static class Input
    {
        public static KeyCode held;
        public static KeyCode pressed;
        public static bool buttonDown;
        public static bool buttonUp;
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key)
        {
            return held == key;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed == key;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && buttonDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && buttonUp;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs = new Dictionary<string, string>();
        static string file;

        public static void Load(string path)
        {
            file = path;
            if (File.Exists(path))
                foreach (string[] p in File.ReadAllLines(path).Select(l => l.Split('=')))
                    prefs[p[0]] = p[1];
        }

        public static void Save()
        {
            if (file != null) File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key)
        {
            return prefs.TryGetValue(key, out string v) ? int.Parse(v) : 0;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value.ToString();
        }

        public static float GetFloat(string key)
        {
            return prefs.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0;
        }

        public static void SetFloat(string key, float value)
        {
            prefs[key] = value.ToString(CultureInfo.InvariantCulture);
        }
    }

    public static class Application
    {
        internal static int next = -1;

        public static void LoadLevel(int index)
        {
            next = index;
        }

        public static void Quit()
        {
            PlayerPrefs.Save();
            Environment.Exit(0);
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
