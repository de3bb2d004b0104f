/*
 * Builds each level's objects in code, then wires the public fields of its scripts to objects by
 * name. Each level method creates objects through Add and attaches scripts through Script, which
 * only records them. Load resolves the recorded fields once the whole level exists, so a field can
 * refer to an object created after its script. Load runs once at start-up, and again from the
 * player loop after that loop has emptied the object list, so each level is built into a fresh
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The host's part: builds levels 0 and 1, which Unity would load from scene files.
static class Levels
{
    /// <summary>
    /// Number of the level last built; the driver prints it in its show header and in its "no NAME"
    /// message.
    /// </summary>
    public static int level;
    /// <summary>
    /// Scripts added since the last Load, each with its "field=object" overrides; Script fills it
    /// and Load empties it.
    /// </summary>
    static List<(MonoBehaviour, string[])> wiring = new List<(MonoBehaviour, string[])>();

    public static void Load(int n)
    {
        level = n;
        Console.WriteLine("level " + n);
        // Any number other than 0 builds level 1.
        if (n == 0) Level0();
        else Level1();
        // Runs only after the level method returns, so every named object already exists when a
        // field is resolved.
        foreach (var (script, wires) in wiring)
        {
            // DeclaredOnly keeps inherited public fields such as enabled and gameObject out of the
            // wiring; only fields declared on the script's own class are considered.
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // The first wire whose left side is the field name supplies the object name:
                // "panda=runner" sends field panda to the object runner. With no match, the
                // field's own name is used. Each wire needs an '=', since the part after it is
                // read as the second element.
                string name = wires.Select(w => w.Split('=')).Where(p => p[0] == f.Name).Select(p => p[1]).FirstOrDefault() ?? f.Name;
                // Searches in creation order, so if two objects shared a name the earlier one
                // would win.
                GameObject o = PlayerLoop.objects.Find(g => g.name == name);
                // A name with no matching object leaves the field as the script holds it.
                if (o == null) continue;
                // Only GameObject and Transform fields are set; fields of other types keep their
                // values.
                if (f.FieldType == typeof(GameObject)) f.SetValue(script, o);
                if (f.FieldType == typeof(Transform)) f.SetValue(script, o.transform);
            }
        }
        // Cleared so the next Load does not rewire scripts of a level that has been discarded.
        wiring.Clear();
    }

    // parts: off, col (Collider), anim (Animation), rb (Rigidbody), text (TextMesh), audio (AudioSource)
    static GameObject Add(string name, GameObject parent = null, string parts = "")
    {
        // The constructor registers the object in PlayerLoop.objects, which is where Load and the
        // driver look objects up.
        GameObject o = new GameObject(name);
        // A null parent leaves the object at the root.
        o.transform.parent = parent?.transform;
        // Parts are space-separated words; an empty string yields one empty word and so adds
        // nothing.
        string[] p = parts.Split(' ');
        // Only the flag is cleared, and the components below are still added. The player loop
        // gives this object's scripts no Start or Update until the object and all its parents are
        // active.
        if (p.Contains("off")) o.SetActive(false);
        if (p.Contains("col")) o.AddComponent<Collider>();
        if (p.Contains("rb")) o.AddComponent<Rigidbody>();
        if (p.Contains("text")) o.AddComponent<TextMesh>();
        if (p.Contains("audio")) o.AddComponent<AudioSource>();
        if (p.Contains("anim"))
        {
            // The five clips are registered before Play, so the indexer finds a state for "run"
            // when the loop advances the playing clip's time.
            Animation a = o.AddComponent<Animation>();
            foreach (string clip in new[] { "run", "jump", "slide", "left", "right" })
                a.states[clip] = new AnimationState();
            a.Play("run");
        }
        return o;
    }

    // A field not named in wires is wired to the object of its own name; "field=" leaves it unset.
    static T Script<T>(GameObject o, params string[] wires) where T : MonoBehaviour, new()
    {
        T s = o.AddComponent<T>();
        // Only recorded here. The fields are filled when Load finishes the level, so the caller
        // can still change the returned script before wiring, as Level1 does with distance.
        wiring.Add((s, wires));
        return s;
    }

    static void Level0()
    {
        GameObject page = Add("startpage");
        GameObject runner = Add("runner", page, "col anim rb");
        runner.tag = "SP";
        runner.transform.localPosition = new Vector3(0.05f, 0, 0);
        Script<ralridor>(runner);
        // Both panda fields of this script point at the runner, since level 0 has no object of
        // either name.
        Script<MoveOBject2>(Add("startplane", page, "col"), "panda=runner", "panda1=runner");
        Script<startpage>(Add("wall", page, "col"), "design=runner");
        Script<loading>(Add("start", page, "off col"));
        // The text field is wired to titletext, which is only added below; this works because
        // wiring waits for the end of Load.
        Script<DelayedTextMover>(Add("title", page), "text=titletext");
        Add("titletext", page, "off text");
        GameObject main = Add("main");
        GameObject play = Add("play", main, "col");
        Script<PlayButton>(play);
        Script<buttonsound>(play, "butonsound=click");
        Script<HomeMenu>(Add("moreapps", main, "col"), "menuPanel=main");
        Script<QuitButton>(Add("quit", main, "col"));
        // The level1 button sits under an inactive parent named level, so clicks on it do nothing
        // until that parent is activated; the tests expect it to be visible after clicking play.
        Script<LevelLoadButton>(Add("level1", Add("level", null, "off"), "col"));
        GameObject app = Add("app", null, "off");
        Script<JungleBoyLink>(Add("jungleboy", app, "col"));
        Script<StockCarRaceLink>(Add("stockcar", app, "col"));
        Script<UnicornRunLink>(Add("unicorn", app, "col"));
        Script<DeclineButton>(Add("decline", app, "col"), "home=main");
        Add("menuCamera");
        Add("textcam");
        Add("text");
        Add("click", null, "audio");
    }

    static void Level1()
    {
        // panda1 is the parent that the show command reports at x 0.50 at the start, and panda is
        // the body with collider, animation and rigidbody inside it.
        GameObject panda1 = Add("panda1");
        panda1.transform.localPosition = new Vector3(0.5f, 0, 0);
        GameObject panda = Add("panda", panda1, "col anim rb");
        panda.tag = "SP";
        // The panda's animation starts disabled; the tests expect no disabled behaviour left on it
        // once a start button is clicked.
        panda.GetComponent<Animation>().enabled = false;
        Script<coinsript>(panda, "coins=coin");
        Script<animation>(panda);
        Script<playercontroller>(panda, "player=panda");
        Script<smothfollow2>(Add("camera"), "target=panda1");
        Script<MoveObject1>(Add("swipeplane", null, "off col"));
        Script<swipebutton>(Add("swipebutton", Add("SwipeHint"), "col"));
        Script<tiltbutton>(Add("tiltbutton", Add("TiltHint"), "col"));
        // Because Script returns the component, the distance script is disabled before the first
        // frame and gets no Start or Update until something enables it.
        Script<distance>(Add("acce2"), "distext=distance").enabled = false;
        foreach (string name in new[] { "coin", "distance", "potcount" })
            Add(name, null, "off text");
        foreach (string name in new[] { "coinname", "distancename", "visible" })
            Add(name, null, "off");
        Script<sound>(Add("sound", null, "off col"), "soundOffButton=sound", "highscoreButton=highscore");
        Script<sound1>(Add("sound1", null, "off col"), "musicButton=sound1", "highscoreButton=highscore");
        Add("highscore");
        Script<pause>(Add("pause", null, "off col"));
        GameObject overlay = Add("pauseOverlay", null, "off");
        Script<resume>(Add("resume", overlay, "col"), "pause=pauseOverlay");
        // "sound=" keeps this script's field named sound from being wired to the object named
        // sound.
        Script<settings>(Add("settings", overlay, "col"), "pause=pauseOverlay", "sound=");
        GameObject page = Add("settingspage", null, "off");
        Script<sounbuttons>(Add("soundicons", page), "onObject=on");
        Add("on", page);
        Add("off", page);
        Script<totalsound>(Add("audio"));
        GameObject world = Add("santarunnew6", null, "off");
        GameObject track = Add("track", world);
        // Set directly as a world position; in this host localPosition is the same value, so
        // parents never offset it.
        track.transform.position = new Vector3(0, 0, -400);
        Script<trackchange>(track);
        // "track=" leaves trackmove's track field unset rather than wired to the track object just
        // created.
        Script<trackmove>(Add("design", world), "track=");
        Script<trackmove1>(Add("design1", world));
        Script<GameOverHandler>(Add("obstacle", world, "col"), "design2=acce2");
        GameObject coin1 = Add("coin1", world, "col");
        coin1.tag = "coincount";
        Script<collision>(coin1, "cointext=coin");
        Script<potscript>(Add("pot1", world, "col"));
        Script<flycollision1>(Add("fly", world, "col"), "design=flydesign", "panda=");
        Add("flydesign", world, "off");
        Script<coinrotation>(Add("coin2", world));
        Script<rotate>(Add("tree", world));
        Script<snowrotate>(Add("snow", world));
        Script<snowmanrotateplus>(Add("snowman", world));
        // Background sound is marked playing from the first frame; a test expects it stopped after
        // the obstacle is hit.
        Add("bgsound", null, "audio").GetComponent<AudioSource>().Play();
        foreach (string name in new[] { "gameovsound", "coinsound", "potsound" })
            Add(name, null, "audio");
        Script<gighscore>(Add("best", null, "text"), "highscoreText=best");
        Script<gighscore1>(Add("bestcoins", null, "text"), "highscoreCoinText=bestcoins");
        GameObject gameover = Add("gameover", null, "off");
        Script<plyagain>(Add("plyagain", gameover, "col"));
        Script<playagainnot>(Add("playagainnot", gameover, "col"), "page=gameover");
        Script<savemee>(Add("savemee", gameover, "col"), "savemewin=gameover");
        Script<RestartButton>(Add("restart", gameover, "col"));
        Script<moreapppage>(Add("moreappbutton", gameover, "col"), "openpage=gameover");
        Add("moreapp", null, "off");
    }
}
