/*
 * Runs the built example as a child process for each scenario, feeding it semicolon-separated
 * commands and checking the printed screens. Play works in a fresh temporary folder unless one is
 * passed in, so saved settings carry over between runs only when a test shares its folder. Output
 * is cut into screens at each "-- " header, with screen 0 holding whatever came before the first
 * show. Line picks one object's line out of a screen. Run enters level 1 and starts a run; Again
 * hits the obstacle and waits half a second.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class GameTests
{
    const string Run = "click play; click level1; click swipebutton; ";
    const string Again = "hit obstacle panda; wait 0.5; ";

    // Plays the example with commands split by ';', in a folder that keeps its saved settings.
    static string Play(string commands, string dir = null)
    {
        // Starts Example.dll from the test's own output folder through the dotnet host.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
        {
            WorkingDirectory = dir ?? Directory.CreateTempSubdirectory().FullName,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        using Process p = Process.Start(start);
        // Standard error is drained asynchronously and discarded; left unread, it could block the
        // child once its pipe fills.
        p.BeginErrorReadLine();
        p.StandardInput.Write(commands.Replace(';', '\n') + "\n");
        // Closing input makes the child's ReadLine return null, so it saves its settings and
        // exits.
        p.StandardInput.Close();
        // Reading to the end before waiting for exit keeps a full output pipe from stalling the
        // child.
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }

    static string[] Screens(string output)
    {
        return output.Split("-- ");
    }

    static string Line(string screen, string name)
    {
        // Matching on "name (" keeps "coin" from matching "coin1" or "coinsound", since every
        // object line puts its bracketed position right after the name. Returns null when the
        // object is inactive or absent.
        return screen.Split('\n').FirstOrDefault(l => l.StartsWith(name + " ("));
    }

    [Fact]
    public void PlayOpensTheLevelsAndLevel1Loads()
    {
        // s[0] holds the level line printed before the first show; s[1] and s[2] are the two
        // shows.
        string[] s = Screens(Play("click play; show; click level1; show"));
        Assert.Null(Line(s[1], "main"));
        Assert.NotNull(Line(s[1], "level1"));
        // The click sound is reached through the "butonsound=click" wiring on the play button.
        Assert.EndsWith("playing", Line(s[1], "click"));
        Assert.StartsWith("level 1,", s[2]);
    }

    [Fact]
    public void StartPageRunsToTheWallAndStartsTheGame()
    {
        // Each second of wait is 60 frames. The checks cover the runner and title after one
        // second, titletext appearing only after 1.1 seconds more, and the effects of the key,
        // swipe and wall contact.
        string[] s = Screens(Play("wait 1; show; wait 1.1; key Left; show; swipe startplane 100 0; hit wall runner; show; wait 1; show; click start; show"));
        Assert.StartsWith("runner (0.05, 0.00, 18.00)", Line(s[1], "runner"));
        Assert.StartsWith("title (0.00, 0.00, 60.00)", Line(s[1], "title"));
        Assert.Null(Line(s[1], "titletext"));
        Assert.NotNull(Line(s[2], "titletext"));
        Assert.StartsWith("runner (1.41,", Line(s[2], "runner"));
        Assert.NotNull(Line(s[3], "start"));
        // After the wall contact ralridor is disabled, and the runner's z stays the same through
        // the following second.
        Assert.EndsWith("off: ralridor", Line(s[3], "runner"));
        Assert.StartsWith("runner (0.05, 0.00, 38.70)", Line(s[3], "runner"));
        Assert.StartsWith("runner (0.05, 0.00, 38.70)", Line(s[4], "runner"));
        // Clicking start must bring level 1 in by the end of that click's frame.
        Assert.StartsWith("level 1,", s[5]);
    }

    [Fact]
    public void MoreAppsOpensTheStoreLinksAndCloses()
    {
        // This output is kept whole so the lines printed by Application.OpenURL can be searched
        // for.
        string output = Play("click moreapps; show; click jungleboy; click stockcar; click unicorn; click decline; show");
        string[] s = Screens(output);
        Assert.NotNull(Line(s[1], "jungleboy"));
        foreach (string hidden in new[] { "main", "menuCamera", "textcam" })
            Assert.Null(Line(s[1], hidden));
        foreach (string app in new[] { "jungleboyjumping", "stockcarrace", "unicornrun3d" })
            Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example." + app + "\n", output);
        Assert.Null(Line(s[2], "app"));
        Assert.NotNull(Line(s[2], "main"));
        Assert.NotNull(Line(s[2], "menuCamera"));
        // The second run checks the more-apps button on the game-over panel.
        s = Screens(Play(Run + Again + "click moreappbutton; show"));
        Assert.NotNull(Line(s[1], "moreapp"));
        Assert.Null(Line(s[1], "gameover"));
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        // Only the first level line is expected: the process ends during the quit click, so show
        // never prints.
        Assert.Equal("level 0\n", Play("click quit; show"));
    }

    [Fact]
    public void StartButtonsStartTheRun()
    {
        foreach (string button in new[] { "swipebutton", "tiltbutton" })
        {
            // Each start button must hide itself and show the HUD, track and controls, leaving no
            // disabled script on panda or acce2.
            string s = Screens(Play("click play; click level1; click " + button + "; show"))[1];
            Assert.Null(Line(s, button));
            foreach (string shown in new[] { "coin", "distance", "potcount", "coinname", "distancename", "visible", "pause", "swipeplane", "santarunnew6", "sound" })
                Assert.NotNull(Line(s, shown));
            Assert.DoesNotContain("off:", Line(s, "panda"));
            Assert.DoesNotContain("off:", Line(s, "acce2"));
        }
    }

    [Fact]
    public void DistanceCountsAndShowsRounded()
    {
        // A show right after starting reads 0; after 120 frames the rounded distance reads 11.
        string[] s = Screens(Play(Run + "show; wait 2; show"));
        Assert.EndsWith("text \"0\"", Line(s[1], "distance"));
        Assert.EndsWith("text \"11\"", Line(s[2], "distance"));
    }

    [Fact]
    public void PandaChangesLanesJumpsAndSlides()
    {
        // Screens 1 to 3 follow panda1's x through keys and 100-unit swipes, ending back at its
        // starting 0.50. Screens 3 to 6 check that a jump and a slide each return to the run clip
        // within a second.
        string[] s = Screens(Play(Run + "key Left; show; key Right; swipe swipeplane 100 0; show; swipe swipeplane -100 0; key Up; show; wait 1; show; swipe swipeplane 0 -100; show; wait 1; show"));
        Assert.StartsWith("panda1 (-1.00,", Line(s[1], "panda1"));
        Assert.StartsWith("panda1 (1.00,", Line(s[2], "panda1"));
        Assert.StartsWith("panda1 (0.50,", Line(s[3], "panda1"));
        Assert.EndsWith("clip jump", Line(s[3], "panda"));
        Assert.EndsWith("clip run", Line(s[4], "panda"));
        Assert.EndsWith("clip slide", Line(s[5], "panda"));
        Assert.EndsWith("clip run", Line(s[6], "panda"));
    }

    [Fact]
    public void ShortSwipesAndOuterLaneKeysMoveNothing()
    {
        // Two Right keys leave x at 1, and swipes of 80 units move nothing, whereas the other
        // tests swipe 100.
        string[] s = Screens(Play(Run + "key Right; key Right; wait 1; show; swipe swipeplane -80 0; swipe swipeplane 0 80; show"));
        Assert.StartsWith("panda1 (1.00,", Line(s[1], "panda1"));
        Assert.Equal(Line(s[1], "panda1"), Line(s[2], "panda1"));
        Assert.EndsWith("clip run", Line(s[2], "panda"));
    }

    [Fact]
    public void CoinsAndPotsAreCounted()
    {
        // The coin text carries a leading space while the pot count does not; coin1 hides on
        // pickup and is back after five seconds.
        string[] s = Screens(Play(Run + "hit coin1 panda; show; wait 5; show; hit pot1 panda; show"));
        Assert.EndsWith("text \" 1\"", Line(s[1], "coin"));
        Assert.EndsWith("playing", Line(s[1], "coinsound"));
        Assert.Null(Line(s[1], "coin1"));
        Assert.NotNull(Line(s[2], "coin1"));
        Assert.EndsWith("text \"1\"", Line(s[3], "potcount"));
        Assert.EndsWith("playing", Line(s[3], "potsound"));
        Assert.Null(Line(s[3], "pot1"));
    }

    [Fact]
    public void ContactsWithoutThePlayerCountNothing()
    {
        // Contacts between two objects that are not the player must change no count or sound,
        // remove nothing and start no game over.
        string s = Screens(Play(Run + "hit coin1 obstacle; hit pot1 fly; wait 1.5; show"))[1];
        Assert.EndsWith("text \"\"", Line(s, "coin"));
        Assert.EndsWith("text \"\"", Line(s, "potcount"));
        Assert.DoesNotContain("playing", Line(s, "coinsound"));
        foreach (string kept in new[] { "coin1", "pot1", "fly", "panda" })
            Assert.NotNull(Line(s, kept));
        Assert.Null(Line(s, "gameover"));
    }

    [Fact]
    public void HighScoresKeepTheBestRun()
    {
        // A shared folder, so the second process reads the prefs.txt written by the first.
        string dir = Directory.CreateTempSubdirectory().FullName;
        string[] s = Screens(Play(Run + "wait 2; hit coin1 panda; " + Again + "click plyagain; wait 0.1; show", dir));
        Assert.EndsWith("text \"11\"", Line(s[1], "best"));
        Assert.EndsWith("text \"1\"", Line(s[1], "bestcoins"));
        // The saved best of 11 shows from the start of the new run and holds until this run passes
        // it: 11 after one second, 16 after three.
        s = Screens(Play(Run + "show; wait 1; show; wait 2; show", dir));
        Assert.EndsWith("text \"11\"", Line(s[1], "best"));
        Assert.EndsWith("text \"1\"", Line(s[1], "bestcoins"));
        Assert.EndsWith("text \"11\"", Line(s[2], "best"));
        Assert.EndsWith("text \"16\"", Line(s[3], "best"));
    }

    [Fact]
    public void ObstacleEndsTheRun()
    {
        // wait 0.4 is 24 frames and the further wait 0.1 makes 30, so the game-over panel appears
        // between the two shows, by which point the time scale reads 0.
        string[] s = Screens(Play(Run + "hit fly panda; show; hit obstacle panda; click pause; show; wait 0.4; show; wait 0.1; show"));
        Assert.Null(Line(s[1], "fly"));
        Assert.NotNull(Line(s[1], "flydesign"));
        Assert.EndsWith("playing", Line(s[2], "gameovsound"));
        Assert.DoesNotContain("playing", Line(s[2], "bgsound"));
        Assert.EndsWith("off: trackmove", Line(s[2], "design"));
        Assert.EndsWith("off: trackmove1", Line(s[2], "design1"));
        Assert.EndsWith("off: distance", Line(s[2], "acce2"));
        Assert.Null(Line(s[2], "panda"));
        Assert.Null(Line(s[2], "pauseOverlay"));
        Assert.Null(Line(s[3], "gameover"));
        Assert.StartsWith("level 1, time scale 0,", s[4]);
        Assert.NotNull(Line(s[4], "gameover"));
        foreach (string hud in new[] { "coin", "distance", "coinname", "distancename", "potcount" })
            Assert.Null(Line(s[4], hud));
    }

    [Fact]
    public void GameOverButtonsPlayAgain()
    {
        string again = "click swipebutton; " + Again;
        // Screens 1 to 3 follow plyagain, playagainnot and savemee, each back in level 1 with its
        // start button showing; restart in screen 4 leads to level 0.
        string[] s = Screens(Play(Run + Again + "click plyagain; show; " + again + "click playagainnot; show; " + again + "click savemee; show; " + again + "click restart; show"));
        for (int i = 1; i <= 3; i++)
        {
            Assert.StartsWith("level 1, time scale 1,", s[i]);
            Assert.NotNull(Line(s[i], "swipebutton"));
        }
        Assert.StartsWith("level 0, time scale 1,", s[4]);
    }

    [Fact]
    public void PauseFreezesAndResumeBringsBack()
    {
        // Screen 1 is after resume, screen 2 has the pause panel open with the panda's animation
        // and the distance script disabled, and screen 3 shows settings in place of the pause
        // panel.
        string[] s = Screens(Play(Run + "wait 1; click pause; wait 2; click resume; show; click pause; show; click settings; show"));
        Assert.Null(Line(s[1], "pauseOverlay"));
        Assert.StartsWith("track (0.00, 0.00, -28.60)", Line(s[1], "track"));
        Assert.EndsWith("text \"6\"", Line(s[1], "distance"));
        Assert.DoesNotContain("off:", Line(s[1], "panda"));
        Assert.NotNull(Line(s[2], "resume"));
        Assert.Null(Line(s[2], "santarunnew6"));
        Assert.EndsWith("off: Animation", Line(s[2], "panda"));
        Assert.EndsWith("off: distance", Line(s[2], "acce2"));
        Assert.NotNull(Line(s[3], "settingspage"));
        Assert.Null(Line(s[3], "pauseOverlay"));
    }

    [Fact]
    public void SoundTurnsOffAndOnAndIsKept()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        // Clicking sound pauses the AudioListener and swaps in sound1; clicking sound1 undoes
        // both.
        string[] s = Screens(Play(Run + "click sound; show; click sound1; show; click sound; click pause; click settings; show", dir));
        Assert.StartsWith("level 1, time scale 1, sound paused", s[1]);
        Assert.NotNull(Line(s[1], "sound1"));
        Assert.Null(Line(s[1], "sound"));
        Assert.Null(Line(s[1], "highscore"));
        Assert.StartsWith("level 1, time scale 1, sound on", s[2]);
        Assert.NotNull(Line(s[2], "sound"));
        Assert.NotNull(Line(s[3], "off"));
        Assert.Null(Line(s[3], "on"));
        // The setting is written to prefs.txt in the shared folder, and a later process starts
        // with sound paused.
        Assert.Contains("snd=1", File.ReadAllText(Path.Combine(dir, "prefs.txt")));
        Assert.StartsWith("level 1, time scale 1, sound paused", Screens(Play("click play; click level1; wait 0.1; show", dir))[1]);
    }

    [Fact]
    public void CameraFollowsThePanda()
    {
        // After the lane change the camera sits at x -1, the same x that panda1 takes after key
        // Left.
        string[] s = Screens(Play(Run + "wait 0.5; show; wait 5; key Left; show"));
        Assert.StartsWith("camera (0.50, 3.", Line(s[1], "camera"));
        Assert.StartsWith("camera (-1.00, 5.00, -10.00) (26.5", Line(s[2], "camera"));
    }

    [Fact]
    public void TrackMovesAndPickupsAndSnowmenSpin()
    {
        // Rotations are printed through Transform.eulerAngles, wrapped into the range 0 to 360
        // degrees.
        string[] s = Screens(Play(Run + "wait 1; show; wait 3; show"));
        Assert.StartsWith("track (0.00, 0.00, -29.00)", Line(s[1], "track"));
        Assert.EndsWith("(305.00, 0.00, 0.00)", Line(s[1], "coin1"));
        Assert.EndsWith("(0.00, 305.00, 0.00)", Line(s[1], "pot1"));
        Assert.EndsWith("(305.00, 0.00, 0.00)", Line(s[1], "coin2"));
        Assert.EndsWith("(0.00, 30.50, 0.00)", Line(s[1], "tree"));
        Assert.EndsWith("(0.00, 293.00, 0.00)", Line(s[1], "snow"));
        Assert.EndsWith("(0.00, 67.00, 0.00)", Line(s[1], "snowman"));
        // Between one second and four seconds, the track's z goes from -29 to 43.
        Assert.StartsWith("track (0.00, 0.00, 43.00)", Line(s[2], "track"));
    }

    [Fact]
    public void ClicksNeedAnActiveObjectInTheLevel()
    {
        // Each command fails a different way: level1 is inactive on level 0, nothing does not
        // exist, x is not a number and fooArrow is no key.
        string output = Play("click level1; click nothing; swipe play x 0; key foo; show");
        // The number parse fails before the swipe looks up play, so the usage line follows the
        // missing-object message directly, and the bad key prints it again.
        Assert.Contains("no nothing in level 0\ncommands: click NAME, swipe NAME DX DY, key Up|Down|Left|Right, hit NAME OTHER, wait SECONDS, show\ncommands:", output);
        Assert.Contains("-- level 0,", output);
        Assert.DoesNotContain("level 1", output);
    }
}
