/*
 * Drives the game through the host as xUnit tests. Each test resets saved preferences and static
 * progress, starts the program, then feeds typed commands such as wait, click, key, press,
 * release, hit and look, and checks the printed text. Do is the one path for every command batch.
 * It captures console output per call, so each assertion sees only what that batch printed. An
 * optional scene is loaded, and one engine frame is run, before the commands.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Each game flow run through the host's scenes and typed commands. The tests share static state
/// (instances, ButtonsSettings.bukaLevelSelanjutnya, PlayerPrefs), so they stay in one class and
/// run one at a time.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs before each one. Without it,
    /// a Level or diamondValue saved by one test would change what the next test sees.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        // The static field outlives the instance, so it has to be set back by hand.
        ButtonsSettings.bukaLevelSelanjutnya = 1;
        // Startup prints before any test calls Do, and a null writer keeps that text out of every
        // capture.
        Console.SetOut(TextWriter.Null);
        Program.Start();
    }

    /// <summary>Runs commands split by ';', after loading the scene if one is given; returns what is printed.</summary>
    static string Do(string commands, string scene = null)
    {
        // A fresh writer per call means the returned text holds only this batch's output.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        if (scene != null)
        {
            SceneManager.LoadScene(scene);
            Engine.Frame();
        }
        // Split keeps the spaces around ';', so "wait 6; click X" reaches Program.Command as "wait
        // 6" and " click X".
        foreach (string command in commands.Split(';')) Program.Command(command);
        return output.ToString();
    }

    /// <summary>
    /// Waiting 6 seconds reaches the menu, and the 1.3 seconds after the click lets LevelMenu load.
    /// </summary>
    const string ToLevelMenu = "wait 6; click LevelMenuGame; wait 1.3";

    [Fact]
    public void SplashShowsBothLogosThenTheMenu()
    {
        Assert.Contains("beeObj on animation beeIn", Do("wait 0.3; look"));
        string second = Do("wait 2.5; look");
        Assert.Contains("beeObj off", second);
        Assert.Contains("ikkiObj on animation ikkiloIn", second);
        // The running total is 0.3 + 2.5 + 2.2 = 5.0 seconds with no menu yet, and one more second
        // brings it, so the switch falls after 5 seconds and by 6.
        Assert.DoesNotContain("scene MainMenu", Do("wait 2.2"));
        Assert.Contains("scene MainMenu", Do("wait 1"));
    }

    [Fact]
    public void MenuFadesInAndEscapeOpensTheExitPopup()
    {
        Assert.Contains("endlessModeAnim on animation endlessFadeIn", Do("wait 6.5; look"));
        Assert.Contains("exitObject on animation fadeIn", Do("key Escape; wait 0.4; look"));
        Assert.Contains("exitObject off", Do("click DontExitGame; wait 0.7; look"));
        // The popup has to be reopened before ExitGame can be clicked.
        Do("key Escape; wait 0.4; click ExitGame");
        Assert.True(Engine.quit);
    }

    [Theory]
    [InlineData("PlayGame", "Main")]
    [InlineData("LevelMenuGame", "LevelMenu")]
    [InlineData("SelectPlayer", "SelectPlayer")]
    public void MenuButtonsPlayTheSoundAndLoadTheirScene(string button, string scene)
    {
        string output = Do("wait 6; click " + button + "; wait 1.3");
        Assert.Contains("plays sound buttonPress", output);
        Assert.Contains("scene " + scene, output);
    }

    [Fact]
    public void CreditsOpenAndClose()
    {
        Assert.Contains("panelMenu on animation fadeIn", Do("wait 6; click CreditsIn; look"));
        Assert.Contains("panelMenu off", Do("click CreditsOut; wait 1.1; look"));
    }

    [Fact]
    public void MenuSignsInAndTheLeaderboardShowsPostedScores()
    {
        Assert.Contains("Logged in to Google Play Games Services", Do("wait 6"));
        // The score is posted before the click so the leaderboard has an entry to print.
        PlayGamesController.PostToLeaderBoard(120);
        Assert.Contains("leaderboard YOUR_LEADERBOARD_ID: 120", Do("click PostScoreAndOpenLeaderBoards"));
    }

    [Fact]
    public void LevelSelectLocksLevelsAboveProgress()
    {
        // Saved progress 2 means Level2 is open and Level3 stays locked.
        PlayerPrefs.SetInt("Level", 2);
        string menu = Do(ToLevelMenu + "; look");
        Assert.Contains("Level2 on button open", menu);
        Assert.Contains("Level3 on button locked", menu);
        Assert.Contains("scene Level2", Do("click Level2; wait 0.6"));
        // Loading LevelMenu directly tests Escape without depending on the earlier scene.
        Assert.Contains("scene MainMenu", Do("key Escape; wait 0.6", "LevelMenu"));
    }

    [Fact]
    public void LockedLevelButtonDoesNothing()
    {
        // With preferences cleared, Level3 must stay unloaded even a full second after its click.
        Assert.DoesNotContain("scene Level3", Do("click Level3; wait 1", "LevelMenu"));
    }

    [Fact]
    public void NextLevelSavesProgressAndMenuButtonReturns()
    {
        Do(ToLevelMenu + "; click Level1; wait 0.6");
        Assert.Contains("scene Level2", Do("click btnNextLevel; wait 0.6"));
        // Finishing Level1 raises the saved Level from the cleared state to 2.
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Contains("scene MainMenu", Do("click ButtonKeMenu; wait 0.6"));
    }

    [Fact]
    public void ReplayingAnEarlierLevelKeepsProgress()
    {
        PlayerPrefs.SetInt("Level", 3);
        // Finishing Level1 while progress is 3 must not lower the saved value.
        Do("click btnNextLevel; wait 0.6", "Level1");
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
    }

    [Theory]
    [InlineData(0, 0, "text \"GO 000\"", "button open", "diamondObj off")]
    [InlineData(1, 18, "text \"19\"", "button locked", "diamondObj on")]
    [InlineData(1, 19, "text \"GO 111\"", "button open", "diamondObj on")]
    [InlineData(2, 0, "text \"GO 2\"", "button open", "diamondObj on")]
    public void CharacterSelectFollowsSavedIndexAndDiamonds(int index, int diamonds, string text, string button, string diamond)
    {
        PlayerPrefs.SetInt("PlayerSelected", index);
        PlayerPrefs.SetInt("diamondValue", diamonds);
        string look = Do("wait 0.1; look", "SelectPlayer");
        Assert.Contains("txtSelect on " + text, look);
        Assert.Contains("btnSelect on " + button, look);
        Assert.Contains(diamond, look);
    }

    [Fact]
    public void HoldingAndReleasingJumpButtonJumps()
    {
        string output = Do("press JumpButton; wait 0.5; release JumpButton; look", "Main");
        // The velocity is read after half a second of holding and then the release.
        Assert.Contains("Player on velocity (0, 10)", output);
    }

    [Fact]
    public void JumpLeavesAGhostThatIsGoneAfterAFifthOfASecond()
    {
        Assert.Contains("PlayerGhost on sprite player at (-2, -3, 0)", Do("press JumpButton; release JumpButton; look", "Main"));
        // The ghost that appeared at (-2, -3, 0) must be gone 0.2 seconds later.
        Assert.DoesNotContain("PlayerGhost", Do("wait 0.2; look"));
    }

    [Fact]
    public void TrapInLevelKillsThePlayerAndShowsGameOver()
    {
        string look = Do("hit TrapDuri; look", "Level1");
        Assert.Contains("panelGameOver on", look);
        Assert.DoesNotContain("Player on", look);
    }

    [Fact]
    public void TrapInEndlessModeKillsAndLaterPressesAreDropped()
    {
        string output = Do("hit TrapDuri; look; press JumpButton; release JumpButton", "Main");
        // "Player on" must not appear anywhere in the output, even after the later press, while
        // "Release" must still be printed.
        Assert.DoesNotContain("Player on", output);
        Assert.Contains("Release", output);
    }

    [Fact]
    public void TrapIgnoresObjectsNotTaggedPlayer()
    {
        Do("look", "Level1");
        // The collision is sent straight through the engine using JumpButton, so the trap must
        // leave the game-over panel off and the player present.
        Engine.Collide("JumpButton", "TrapDuri");
        string look = Do("look");
        Assert.Contains("panelGameOver off", look);
        Assert.Contains("Player on", look);
    }
}
