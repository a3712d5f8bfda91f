/*
 * Plays the game through Host.Do the way typed commands would, then checks the static scene list,
 * engine statics and the scripts' static flags directly. Every test starts from a fresh Host,
 * which resets those statics and builds the menu, but the shared statics rule out parallel runs.
 * Levels are entered either through menu clicks or through Play, which calls LoadScene and lets
 * the first waited frame build the scene. Expected positions follow from the stub's fixed 0.02 s
 * frame and its bodies, which move only by their velocity, with no gravity.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit makes a new class instance for each test, so this field gives every test its own
    /// freshly reset Host.
    /// </summary>
    readonly Host host = new Host();

    string Run(params string[] commands)
    {
        // Only the last command's output is returned. An error text from an earlier command is
        // lost, so callers assert on the final status.
        var status = "";
        foreach (var command in commands) status = host.Do(command);
        return status;
    }
    /// <summary>
    /// First throws when no object has the name, and it also finds hidden objects, unlike Shown.
    /// </summary>
    static GameObject Find(string name) => SceneManager.objects.First(o => o.name == name);
    static bool Shown(string name) => SceneManager.objects.Any(o => o.name == name && o.activeSelf);
    static Vector2 Velocity(string name) => Find(name).GetComponent<Rigidbody2D>().velocity;

    /// <summary>Loads a level the way its scripts do and lets the intro fade finish.</summary>
    void Play(int level)
    {
        SceneManager.LoadScene(level);
        // One frame builds the level and 300 more cover the intro fade, as in
        // StartShowsTheIntroFadeThenThePlayer.
        Run("wait 301");
    }

    /// <summary>
    /// At 0.2 units a frame, 105 frames take the player far enough right that the first dialogue
    /// has opened. The four clicks then page through it and close it.
    /// </summary>
    void PassFirstDialogue() => Run("move 1 105", "click D1Next1", "click D1Next2", "click D1Next3", "click D1End");

    [Fact]
    public void StartShowsTheIntroFadeThenThePlayer()
    {
        // The Start click runs one frame, which already builds scene 1, so the status reports it.
        Assert.StartsWith("scene 1 ", Run("click Start"));
        Assert.True(Shown("Fade") && Shown("IntroText") && Shown("Stone1"));
        Assert.False(Shown("Player") || Shown("Stone2"));
        Run("wait 300");
        Assert.True(Shown("Player") && StartGame.Restarted);
        Assert.False(Shown("Fade") || Shown("IntroWindow"));
    }

    [Fact]
    public void BonusFromTheMenuAndTheEndingClearsTheRestartFlag()
    {
        // The flag is set by hand before each Bonus click, so the false that follows shows the
        // click cleared it.
        StartGame.Restarted = true;
        Assert.StartsWith("scene 3 ", Run("click Bonus"));
        Assert.False(StartGame.Restarted);
        SceneManager.LoadScene(2);
        StartGame.Restarted = true;
        // The first frame builds the ending scene. Only then does its Bonus button exist to be
        // clicked.
        Assert.StartsWith("scene 3 ", Run("wait 1", "click Bonus"));
        Assert.False(StartGame.Restarted);
        Assert.True(Shown("Fade"));
    }

    [Fact]
    public void AuthorsShowsThePanelAndCloseHidesIt()
    {
        // Status lists shown objects in creation order, so this substring proves the three appear
        // together after the click.
        Assert.Contains("Close; Panel; AuthorsText;", Run("click Authors"));
        Assert.False(Shown("Volume"));
        Run("click Close");
        Assert.False(Shown("Close") || Shown("Panel") || Shown("AuthorsText"));
    }

    [Fact]
    public void OptionsSetTheVolumeInTheMenuAndInGame()
    {
        Run("click Options");
        Assert.True(Shown("Volume") && Shown("Panel"));
        Assert.Contains("volume 0.3", Run("slide 0.3"));
        // Настройки is a label drawn by the pause menu's OnGUI. Escape first opens that menu once
        // the fade is over.
        Run("click Close", "click Start", "wait 300", "key Escape", "gui Настройки");
        Assert.True(Shown("OptionsPanel") && Shown("CloseOptions"));
        // The level builds a new Volume slider, and it is expected to read the 0.3 set in the
        // menu.
        Assert.Equal(0.3f, Find("Volume").GetComponent<UnityEngine.UI.Slider>().value);
        Assert.Contains("time 0", Run("slide 0.6"));
        Assert.Equal(0.6f, AudioListener.volume);
        Assert.Contains("time 1 cursor hidden", Run("click CloseOptions"));
        Assert.False(Shown("OptionsPanel") || Shown("Volume"));
    }

    [Fact]
    public void ExitQuitsAndNoFurtherCommandRuns()
    {
        var stdout = Console.Out;
        var output = new StringWriter();
        // The output has three lines: the first status, the status after Exit, and "quit". The
        // second command is never run.
        Console.SetIn(new StringReader("click Exit\nclick Start\n"));
        Console.SetOut(output);
        try { Program.Main(); }
        finally { Console.SetOut(stdout); }
        var lines = output.ToString().Trim().Split('\n');
        Assert.Equal(3, lines.Length);
        Assert.StartsWith("scene 0 ", lines[1]);
        Assert.Equal("quit", lines[2].Trim());
    }

    [Fact]
    public void WrongCommandsAndHiddenNamesRunNoFrame()
    {
        // The load stays pending because every command below fails before running a frame, so the
        // active scene is still 0.
        SceneManager.LoadScene(1);
        Assert.StartsWith("unknown command", host.Do("fly"));
        Assert.StartsWith("no button", host.Do("click Close"));
        Assert.StartsWith("no key", host.Do("key Q"));
        Assert.StartsWith("no menu button", host.Do("gui Продолжить"));
        Assert.StartsWith("move takes", host.Do("move fast"));
        Assert.StartsWith("slide takes", host.Do("slide 1"));
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MenuButtonsOfTheEndingAndTheDeathScreenGoBackToTheMenu()
    {
        SceneManager.LoadScene(2);
        Assert.StartsWith("scene 0 ", Run("wait 1", "click Menu"));
        Play(1);
        // Dropping the player to y -11 brings up the death screen within one frame, which shows
        // ExitButton.
        Find("Player").transform.position = new Vector3(0, -11);
        Assert.StartsWith("scene 0 ", Run("wait 1", "click ExitButton"));
    }

    [Fact]
    public void ThePlayerRunsAndTurnsOnTheGroundAndJumpsOnlyFromIt()
    {
        Play(1);
        var player = Find("Player").transform;
        Run("move 1 10");
        // Ten frames at 0.02 s that cover 2 units imply a run speed of 10 units per second. The
        // check allows one decimal.
        Assert.Equal(2f, player.position.x, 1);
        Assert.Equal(1f, player.localScale.x);
        Run("move -1 5");
        Assert.Equal(1f, player.position.x, 1);
        Assert.Equal(-1f, player.localScale.x);
        Run("key Space");
        // The stub has no gravity, so the jump's 12 upward stays. A second jump key in the air
        // leaves it unchanged, and the facing does not turn.
        Assert.Equal(12f, Velocity("Player").y, 3);
        Run("key W", "move 1 5");
        Assert.Equal(12f, Velocity("Player").y, 3);
        Assert.Equal(-1f, player.localScale.x);
        Assert.True(player.position.y > 1);
    }

    [Fact]
    public void TheCameraFollowsThePlayerAtHeight20()
    {
        Play(1);
        Run("move 1 100");
        var camera = Find("Camera").transform.position;
        // 100 frames put the player near x 20, and the range allows the camera to trail by up to 2
        // units.
        Assert.InRange(camera.x, 18f, 20f);
        Assert.Equal(20f, camera.y);
    }

    [Fact]
    public void SpikesKillAndTheRestartButtonReloadsWithTheOtherStone()
    {
        Play(1);
        // Seventy frames to the left cover 14 units, into the spikes at x -15. Time stops and the
        // cursor shows.
        Assert.Contains("time 0 cursor shown", Run("move -1 70"));
        Assert.True(Shown("DeathScreen") && Shown("DeathText") && Shown("ReButton") && Shown("ExitButton"));
        var x = Find("Player").transform.position.x;
        Run("wait 5");
        // With time at 0 the frames skip physics, so the player stays put.
        Assert.Equal(x, Find("Player").transform.position.x);
        Run("click ReButton");
        Assert.Equal(0f, Find("Player").transform.position.x);
        Assert.True(Shown("Player") && Shown("Stone2"));
        Assert.False(Shown("Stone1") || Shown("Fade") || Shown("DeathScreen"));
    }

    [Fact]
    public void FallingKillsAndRReloads()
    {
        Play(3);
        // The player is put at y -10.5, below the fall depth that kills.
        Find("Player").transform.position = new Vector3(0, -10.5f);
        Assert.Contains("time 0", Run("wait 1"));
        Assert.True(Shown("DeathScreen"));
        // R is read on its release frame. The extra frame lets the reload build the scene.
        Run("key R", "wait 1");
        Assert.Equal(0f, Find("Player").transform.position.y);
        Assert.False(Shown("DeathScreen"));
    }

    [Fact]
    public void EscapePausesAfterTheFadeAndTheMenuResumesOrLeaves()
    {
        Run("click Start", "key Escape");
        // Escape during the fade draws no pause menu.
        Assert.DoesNotContain("Продолжить", GUI.drawn);
        Run("wait 300");
        Assert.Contains("time 0 cursor shown", Run("key Escape"));
        Assert.Equal(new[] { "Продолжить", "Настройки", "В меню" }, GUI.drawn);
        Assert.Contains("time 1 cursor hidden", Run("gui Продолжить", "wait 2"));
        Run("key Escape");
        // A second Escape while paused closes the menu again.
        Assert.Contains("time 1", Run("key Escape"));
        Run("key Escape", "gui В меню");
        Assert.StartsWith("scene 0 ", Run("wait 1"));
    }

    [Fact]
    public void TheFirstDialogueOpensOncePagesThroughAndResumes()
    {
        Play(1);
        Assert.Contains("time 0 cursor shown", Run("move 1 105"));
        Assert.True(Shown("D1Window") && Shown("D1Text1") && Shown("D1Next1"));
        Run("click D1Next1");
        Assert.True(Shown("D1Text2") && Shown("D1Next2") && !Shown("D1Text1"));
        Run("click D1Next2");
        Assert.True(Shown("D1Text3") && Shown("D1Next3") && !Shown("D1Text2"));
        Run("click D1Next3");
        Assert.True(Shown("D1Text4") && Shown("D1End") && !Shown("D1Text3"));
        Assert.Contains("time 1 cursor hidden", Run("click D1End", "wait 5"));
        Assert.False(Shown("D1Window") || Shown("D1Text4"));
    }

    [Theory]
    [InlineData("D2Answer1", false)]
    [InlineData("D2Answer2", true)]
    public void TheSecondDialogueRecordsTheChoice(string answer, bool choice)
    {
        Play(1);
        PassFirstDialogue();
        // From about x 21, 700 frames could carry the player past 160. The 140 to 145 range shows
        // the walk stopped at the second dialogue.
        Run("move 1 700");
        Assert.InRange(Find("Player").transform.position.x, 140f, 145f);
        Assert.True(Shown("D2Window") && Shown("D2Text1"));
        Run("click D2Next");
        Assert.True(Shown("D2Text2") && Shown("D2Answer1") && Shown("D2Answer2"));
        // The flag is preset to the opposite value, so the check after the click shows the click
        // wrote it.
        Death.PlayerChoose = !choice;
        Run("click " + answer);
        Assert.Equal(choice, Death.PlayerChoose);
        Assert.True(Shown("D2Text3") && Shown("D2End"));
        Assert.False(Shown("D2Answer1") || Shown("D2Answer2"));
        Assert.Contains("time 1", Run("click D2End"));
        Assert.False(Shown("D2Window"));
    }

    [Fact]
    public void PastX160LevelTwoLoadsWithItsIntro()
    {
        Play(1);
        PassFirstDialogue();
        Run("move 1 700", "click D2Next", "click D2Answer1", "click D2End");
        Assert.True(StartGame.Restarted);
        // 120 more frames take the player past x 160. The following frame shows scene 4, whose
        // load leaves Restarted false.
        Assert.StartsWith("scene 4 ", Run("move 1 120", "wait 1"));
        Assert.False(StartGame.Restarted);
        Assert.True(Shown("Fade"));
    }

    [Theory]
    [InlineData(true, "Page0 Page1 Page2 Page3 Page4 Page5 Page7", "Ending1", "Music1")]
    [InlineData(false, "Page0 Page1 Page2 Page3 Page6 Page7", "Ending2", "Music2")]
    public void TheLastDialoguePagesByTheChoiceIntoItsEnding(bool choice, string pages, string image, string music)
    {
        Death.PlayerChoose = choice;
        Play(4);
        Run("move 1 800");
        Assert.True(Shown("LastWindow"));
        var seen = "";
        while (SceneManager.GetActiveScene().buildIndex == 4)
        {
            // Single asserts that exactly one page is shown at a time. Clicking continues until
            // the scene leaves 4 for the ending.
            seen += " " + Enumerable.Range(0, 8).Select(i => "Page" + i).Single(Shown);
            Assert.Contains("time 0", Run("click LastNext"));
        }
        Assert.Equal(pages, seen.Trim());
        Assert.True(Shown(image) && Shown(music));
        Assert.False(Shown(choice ? "Ending2" : "Ending1") || Shown(choice ? "Music2" : "Music1"));
    }

    [Fact]
    public void TheLiftBouncesWithTheCrate()
    {
        Play(4);
        // The crate's starting height above the lift must hold in every one of the 400 frames. The
        // lift must reach between 5 and 5.1 units above and below its start.
        float low = 0, high = 0, gap = Find("Crate").transform.position.y - Find("Lift").transform.position.y;
        for (var i = 0; i < 400; i++)
        {
            Run("wait 1");
            var lift = Find("Lift").transform.position.y;
            (low, high) = (Math.Min(low, lift), Math.Max(high, lift));
            Assert.Equal(lift + gap, Find("Crate").transform.position.y, 3);
        }
        Assert.InRange(low, -5.1f, -5f);
        Assert.InRange(high, 5f, 5.1f);
    }

    [Fact]
    public void TheFerryTurnsAtItsEndsAndMovesAPlayerStandingOnIt()
    {
        Play(4);
        // The player stands at x 40, the point where the ferry is expected to turn back, so the
        // player is on the ferry when it reverses.
        Find("Player").transform.position = new Vector3(40, 0);
        while (Velocity("Ferry").x > 0) Run("wait 1");
        Assert.InRange(Find("Ferry").transform.position.x, 40f, 40.1f);
        // Back at x 20 the player is no longer carried, so the player's velocity returns to 0.
        Assert.Equal(-3f, Velocity("Player").x);
        Assert.Equal(0f, Velocity("Player").y);
        while (Velocity("Ferry").x < 0) Run("wait 1");
        Assert.InRange(Find("Ferry").transform.position.x, 19.9f, 20f);
        Assert.Equal(0f, Velocity("Player").x);
    }

    [Fact]
    public void TheWalkerStopsWhileTheDialogueWindowIsOpen()
    {
        Play(1);
        // After the intro frames the walker moves at 3. It stops while the first dialogue window
        // is open and moves again after D1End.
        Assert.Equal(3f, Velocity("Walker").x);
        Run("move 1 105");
        Assert.Equal(0f, Velocity("Walker").x);
        Run("click D1Next1", "click D1Next2", "click D1Next3", "click D1End");
        Assert.Equal(3f, Velocity("Walker").x);
    }

    [Fact]
    public void TheBonusLevelSpawnsPlatformsAheadAndDropsThoseBehind()
    {
        Run("click Bonus", "wait 300", "move 1 600");
        var player = Find("Player").transform.position.x;
        Assert.True(player > 110);
        var platforms = SceneManager.objects.Where(o => o.name == "Platform").Select(o => o.transform.position).ToList();
        // Platforms are expected to span from 100 behind the player to 70 ahead. Neighbours are 10
        // to 19 apart, and each platform after the first sits between y -7 and 4.
        Assert.All(platforms, p => Assert.InRange(p.x, player - 100, player + 70));
        Assert.All(platforms.Zip(platforms.Skip(1)), pair =>
        {
            Assert.InRange(pair.Second.x - pair.First.x, 10, 19);
            Assert.InRange(pair.Second.y, -7, 4);
        });
        Assert.True(platforms.Last().x > player + 30);
        var backgrounds = SceneManager.objects.Where(o => o.name == "Background").Select(o => o.transform.position.x).ToList();
        // Backgrounds are expected between 100 behind and 117 ahead of the player.
        Assert.All(backgrounds, x => Assert.InRange(x, player - 100, player + 117));
    }
}
