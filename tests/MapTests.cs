/*
 * Drives the title scene and the round map scene "00" through the Start helper, which resets the
 * host, writes the given prefs, loads the scene and runs two frames. Each fact then taps, touches
 * or waits, and checks the scene name, z positions, prefs and counts of spawned clones. Prefs and
 * host state come only from Start, so no fact depends on another.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J1 to J4: the title screen and the round map with its settings menu.</summary>
public class MapTests : Game
{
    /// <summary>
    /// Reads the z of one round's four markers, named by putting the round number in front, so
    /// round 2 reads 2MenuRoundYes to 2MenuRound03; for an unlocked round the marker whose index
    /// equals its saved stars sits at -1 and the rest at 1.
    /// </summary>
    static float[] Markers(int round) =>
        new[] { "MenuRoundYes", "MenuRound01", "MenuRound02", "MenuRound03" }.Select(m => Z(round + m)).ToArray();

    [Fact]
    public void TitleTapOnPlayLoadsTheRoundMapAfter20Frames()
    {
        Start("Title");
        Player.Tap(100, 50);
        Player.Wait(30);
        Assert.Equal(("Title", 1f), (Host.SceneName, Z("PlayActiveButton")));
        Tap("PLAYbot");
        Assert.Equal(-2, Z("PlayActiveButton"));
        // The scene must still be Title 17 frames later and "00" one frame after, so the load
        // lands on one exact frame and any change to the delay breaks both checks.
        Player.Wait(17);
        Assert.Equal("Title", Host.SceneName);
        Player.Wait(1);
        Assert.Equal("00", Host.SceneName);
    }

    [Fact]
    public void FirstRunUnlocksRoundOneWithNoStars()
    {
        Start("00");
        Assert.Equal(1, PlayerPrefs.GetInt("TotalRound"));
        Assert.Equal(-2, Z("B1"));
        // No stars are saved yet, so index 0, the MenuRoundYes marker, is the one at -1.
        Assert.Equal(new[] { -1f, 1, 1, 1 }, Markers(1));
        Assert.Equal(0, Z("B2"));
    }

    [Fact]
    public void UnlockedRoundsShowTheirStarsOneAFrameAndAreSummed()
    {
        Start("00", ("TotalRound", 2), ("B1", 3), ("B2", 1), ("B3", 2));
        Assert.Equal((-2f, 0f), (Z("B1"), Z("B2")));
        // Stars are revealed one a frame, so B2 only reaches -2 after these extra frames.
        Player.Wait(3);
        Assert.Equal(new[] { 1f, 1, 1, -1 }, Markers(1));
        Assert.Equal(new[] { 1f, -1, 1, 1 }, Markers(2));
        Assert.Equal(-2, Z("B2"));
        Assert.Equal(0, Z("B3"));
        Assert.Equal(new[] { 1f, 1, 1, 1 }, Markers(3));
        // B3 holds 2, but round 3 is past TotalRound, so its markers stay at 1 and only 3 + 1 = 4
        // is summed.
        Assert.Equal(4, PlayerPrefs.GetInt("AllTotalStar"));
    }

    /// <summary>
    /// Bn loads only when n is at most TotalRound: 9 of 9 and 12 of 12 load, while 2 of 1 and 11 of
    /// 10 stay on "00" with the button scaled to 1.2.
    /// </summary>
    [Theory]
    [InlineData("B2", 1, "00")]
    [InlineData("B9", 9, "B9")]
    [InlineData("B11", 10, "00")]
    [InlineData("B12", 12, "B12")]
    public void RoundButtonsLoadOnlyUnlockedRounds(string button, int totalRound, string scene)
    {
        Start("00", ("TotalRound", totalRound));
        Tap(button);
        Assert.Equal(scene, Host.SceneName);
        if (scene == "00") Assert.Equal(1.2f, Find(button).transform.localScale.x);
    }

    [Fact]
    public void RoundMapClicksOnlyWithEffectsAndNavigationButtonsStopTheTouch()
    {
        Start("00", ("Sound", 1), ("EffectSound", 2));
        foreach (var button in new[] { "LeftBut", "RightBut", "RoundButtomMenu", "Rate_But" })
        {
            Tap(button);
            Assert.Equal(1, Find(button).transform.localScale.x);
        }
        Assert.Contains("open URL https://play.google.com/store/apps/details?id=", Printed.ToString());
        Player.Tap(100, 50);
        // With effects at 2, none of these taps spawns a SoundButton clone, and the screen tap
        // after them loads nothing.
        Assert.Equal(("00", 0), (Host.SceneName, Count("SoundButton(Clone)")));
        PlayerPrefs.SetInt("EffectSound", 1);
        Tap("LeftBut");
        Assert.Equal(1, Count("SoundButton(Clone)"));
    }

    [Fact]
    public void SettingsMenuStartsMusicOpensTogglesAndCloses()
    {
        Start("00");
        Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("Sound"), PlayerPrefs.GetInt("EffectSound"), Count("SoundSong1")));
        Touch("RoundButtomMenu", TouchPhase.Began);
        Assert.Equal((-7f, -2f), (Z("MenuAct"), Z("BeckFon")));
        Assert.All(new[] { "SoundCol", "EffectSoundCol", "ResumeCol", "ExitCol" }, item => Assert.Equal(-7, Z(item)));
        Assert.All(new[] { "ButSound", "ButEffectSound", "ButResume", "ButExit" }, item => Assert.Equal(-6.5f, Z(item)));
        Assert.Equal(2, Z("ButSound1"));
        Touch("RoundButtomMenu", TouchPhase.Ended);
        Assert.Equal(2, Z("MenuAct"));

        TogglesMusicAndEffectsBothWays();

        Touch("ResumeCol", TouchPhase.Began);
        Assert.Equal((-5f, 1f, 2f, 2f), (Z("ActButResume"), Z("BeckFon"), Z("SoundCol"), Z("ButSound")));
        Touch("ResumeCol", TouchPhase.Ended);
        Assert.Equal(2, Z("ActButResume"));
        // Once the menu is closed, a tap on SoundCol no longer changes Sound.
        Tap("SoundCol");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
    }

    [Fact]
    public void SettingsMenuExitQuits()
    {
        Start("00");
        Tap("RoundButtomMenu");
        Tap("ExitCol");
        Assert.True(Host.HasQuit);
        Assert.Equal(-7, Z("ActButExit"));
    }
}
