/*
 * Drives the game from text commands on standard input, one per line. Each command feeds mouse,
 * key or contact messages to a named object and then runs one or more frames of the player loop.
 * Settings are read from prefs.txt in the working folder at start and written back when input
 * ends. A malformed command prints the usage line and the loop carries on.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
    const string Usage = "commands: click NAME, swipe NAME DX DY, key Up|Down|Left|Right, hit NAME OTHER, wait SECONDS, show";

    static void Main()
    {
        // Makes float parsing and printing independent of the machine's locale, so "wait 0.5"
        // parses and printed numbers use a dot.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        PlayerPrefs.Load("prefs.txt");
        // Must be set before any frame, since the player loop calls it to rebuild a level after
        // Application.LoadLevel.
        PlayerLoop.load = Levels.Load;
        Levels.Load(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            // Missing words raise IndexOutOfRangeException, unparsable numbers FormatException,
            // and an unknown key name ArgumentException from Enum.Parse; each prints the usage
            // line and the next line is read.
            try
            {
                Do(w);
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
            {
                Console.WriteLine(Usage);
            }
        }
        // Reached only when input ends; Application.Quit saves and exits by its own path.
        PlayerPrefs.Save();
    }

    static void Do(string[] w)
    {
        switch (w[0])
        {
            case "click":
            {
                GameObject o = Find(w[1]);
                // An unknown name prints a message and runs no frame.
                if (o == null) return;
                // An inactive object, or one without an enabled collider, gets no mouse messages,
                // but a frame still runs.
                if (Touchable(o))
                {
                    // Down and up are both sent before the frame and Mouse clears the flags, so
                    // during Update neither button flag is set.
                    Mouse(o, true);
                    Mouse(o, false);
                }
                PlayerLoop.Frame();
                break;
            }
            case "swipe":
            {
                // Parsed before the object lookup, so a bad number gives the usage line even for a
                // name that does not exist.
                Vector3 d = new Vector3(float.Parse(w[2]), float.Parse(w[3]), 0);
                GameObject o = Find(w[1]);
                if (o == null) return;
                bool touched = Touchable(o);
                if (touched) Mouse(o, true);
                PlayerLoop.Frame();
                // mousePosition is never reset and accumulates across swipes; a handler that
                // records it on the down message and compares on the up message sees exactly DX,
                // DY.
                Input.mousePosition += d;
                if (touched) Mouse(o, false);
                PlayerLoop.Frame();
                break;
            }
            case "key":
                // "Left" becomes LeftArrow, matched without regard to case; the key counts as both
                // held and newly pressed for exactly one frame.
                Input.held = Input.pressed = Enum.Parse<KeyCode>(w[1] + "Arrow", true);
                PlayerLoop.Frame();
                Input.held = Input.pressed = KeyCode.None;
                break;
            case "hit":
            {
                GameObject a = Find(w[1]), b = Find(w[2]);
                if (a == null || b == null) return;
                // Both objects must be touchable; each then gets a collision message and a trigger
                // message naming the other.
                if (Touchable(a) && Touchable(b))
                {
                    Contact(a, b);
                    Contact(b, a);
                }
                PlayerLoop.Frame();
                break;
            }
            case "wait":
                // Sixty frames per second of wait, rounded: wait 0.5 runs 30 frames and wait 0.005
                // runs none. Frames still run when the time scale is 0, but the routine clock does
                // not advance.
                for (double i = Math.Round(double.Parse(w[1]) * 60); i > 0; i--) PlayerLoop.Frame();
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine(Usage);
                break;
        }
    }

    static GameObject Find(string name)
    {
        GameObject o = PlayerLoop.objects.Find(g => g.name == name);
        if (o == null) Console.WriteLine("no " + name + " in level " + Levels.level);
        return o;
    }

    static bool Touchable(GameObject o)
    {
        return o.activeInHierarchy && o.GetComponent<Collider>()?.enabled == true;
    }

    static void Mouse(GameObject o, bool down)
    {
        // The flags are set while the message is delivered, so a handler polling
        // GetMouseButtonDown or GetMouseButtonUp sees them.
        Input.buttonDown = down;
        Input.buttonUp = !down;
        o.SendMessage(down ? "OnMouseDown" : "OnMouseUp");
        Input.buttonDown = Input.buttonUp = false;
    }

    static void Contact(GameObject o, GameObject other)
    {
        o.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
        o.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    }

    static void Show()
    {
        // Each show begins with "-- ", which the tests use to split the output into screens.
        Console.WriteLine("-- level " + Levels.level + ", time scale " + Time.timeScale + ", sound " + (AudioListener.pause ? "paused" : "on"));
        foreach (GameObject g in PlayerLoop.objects.Where(g => g.activeInHierarchy))
        {
            string s = g.name + " " + g.transform.position + " " + g.transform.eulerAngles;
            TextMesh t = g.GetComponent<TextMesh>();
            if (t) s += " text \"" + t.text + "\"";
            Animation a = g.GetComponent<Animation>();
            if (a && a.playing != null) s += " clip " + a.playing;
            if (g.GetComponent<AudioSource>()?.isPlaying == true) s += " playing";
            // Names every disabled script or animation on the object, for example "off: distance".
            string[] off = g.components.OfType<Behaviour>().Where(b => !b.enabled).Select(b => b.GetType().Name).ToArray();
            if (off.Length > 0) s += " off: " + string.Join(" ", off);
            Console.WriteLine(s);
        }
    }
}
