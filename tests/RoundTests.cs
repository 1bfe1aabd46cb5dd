/*
 * Plays rounds B1 and B2 from chosen prefs, opening the in-round menu with touches and moving Bol
 * with Player.Move, then counts frames with Player.Wait and checks z positions, Animator integers,
 * prefs, spawned clones and the loaded scene. In these scenes, x of -4, -2 and 0 collects stars, 2
 * reaches the finish and 4 is a hole.
 */
using UnityEngine;
using Xunit;

/// <summary>J5 to J9: the in-round menu and the ball.</summary>
public class RoundTests : Game
{
    static int Stars => Find("Bol").GetComponent<Bol>().StarCount;

    [Fact]
    public void RoundMenuStartsMusicOpensTogglesAndCloses()
    {
        Start("B1", ("Sound", 1), ("EffectSound", 1));
        Assert.Equal(1, Count("SoundSong1"));
        Touch("MenuBut", TouchPhase.Began);
        Assert.All(new[] { "MenuAct", "SoundCol", "EffectSoundCol", "ResumeCol", "RestartCol", "MeinCol", "ExitCol" },
            item => Assert.Equal(-7, Z(item)));
        Assert.All(new[] { "ButSound", "ButEffectSound", "ButResume", "ButRestart", "ButMein", "ButExit" },
            item => Assert.Equal(-6.5f, Z(item)));
        // A Canceled touch closes the menu just as Ended does.
        Touch("MenuBut", TouchPhase.Canceled);
        Assert.Equal(2, Z("MenuAct"));

        TogglesMusicAndEffectsBothWays();

        Touch("ResumeCol", TouchPhase.Began);
        Assert.Equal((-5f, 2f, 2f), (Z("ActButResume"), Z("SoundCol"), Z("ButResume")));
        Touch("ResumeCol", TouchPhase.Ended);
        Assert.Equal(2, Z("ActButResume"));
        Tap("SoundCol");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Tap("MenuBut");
        Assert.Equal(2, Z("MenuAct"));
    }

    [Theory]
    [InlineData("RestartCol", "scene B1 loaded")]
    [InlineData("MeinCol", "scene 00 loaded")]
    [InlineData("ExitCol", "quit")]
    public void RoundMenuItemsLeaveTheRound(string item, string printed)
    {
        Start("B1", ("Sound", 2));
        Assert.Equal(0, Count("SoundSong1"));
        Tap("MenuBut");
        // Cleared after the menu opens so that only the item tap's output is matched; the first
        // load of B1 could otherwise satisfy the RestartCol row.
        Printed.GetStringBuilder().Clear();
        Tap(item);
        Assert.Contains(printed, Printed.ToString());
    }

    [Fact]
    public void BallCollectsAStar()
    {
        Start("B1", ("EffectSound", 1));
        Player.Move(Find("Bol"), -4, 0);
        Assert.Null(Find("Star1"));
        Assert.Equal(1, Stars);
        Assert.Equal((1, 1, 1), (Animator("ActualStarHitOreol", "IsOreol"), Animator("StarGo1", "StarGoneFlag"), Count("StarSound(Clone)")));
        Assert.Equal(4, Animator("PET", "GreenStay"));
        Player.Wait(1);
        Assert.Equal(-6, Z("StarEcranCount1"));
    }

    [Fact]
    public void BallFallsInAHoleAndLeavesAfter60Frames()
    {
        Start("B1", ("Sound", 1), ("EffectSound", 1));
        Player.Move(Find("Bol"), 4, 0);
        Assert.Equal(-9, Z("RoundLost1"));
        Assert.Equal((1, 1, 0), (Count("SmehSound(Clone)"), Count("LostRoundSound(Clone)"), Count("SoundSong1")));
        Player.Wait(1);
        // Reaching the finish after falling does not win: WinFon stays at 1 and TotalRound is
        // never written.
        Player.Move(Find("Bol"), 2, 0);
        Player.Wait(57);
        Assert.Equal(("B1", 1f, 0), (Host.SceneName, Z("WinFon"), PlayerPrefs.GetInt("TotalRound")));
        // Scale x shrinks by 0.02 a frame, so 59 steps give 1 - 1.18 = -0.18.
        Assert.Equal(1 - 59 * 0.02f, Find("Bol").transform.localScale.x, 3);
        Player.Wait(1);
        Assert.Equal("00", Host.SceneName);
    }

    [Fact]
    public void BallCaughtByAnEnemyLaughsOnceAndLeavesAfter60Frames()
    {
        Start("B1", ("EffectSound", 1));
        var ball = Find("Bol");
        ball.SendMessage("AntBol", 3);
        Player.Wait(1);
        // AntBol with 3 does not end the round by itself: both loss markers stay at 1 and no
        // SmehSound clone appears until the ball meets FlayLady1.
        Assert.Equal((1f, 1f, 0), (Z("LostAnt"), Z("LostFlayLady"), Count("SmehSound(Clone)")));
        Player.Move(ball, At("FlayLady1").x, At("FlayLady1").y);
        Player.Wait(5);
        Assert.Equal((-9f, 1f, 1), (Z("LostFlayLady"), Z("LostAnt"), Count("SmehSound(Clone)")));
        Player.Wait(54);
        Assert.Equal("B1", Host.SceneName);
        Player.Wait(1);
        Assert.Equal("00", Host.SceneName);
    }

    [Fact]
    public void BallReachesTheFinishAndShowsTheStarsEarned()
    {
        // Takes the two stars at -4 and -2, then reaches the finish at 2.
        Start("B2", ("TotalRound", 1), ("Sound", 1), ("EffectSound", 1));
        var ball = Find("Bol");
        Player.Move(ball, -4, 0);
        Player.Move(ball, -2, 0);
        Player.Move(ball, 2, 0);
        Player.Wait(1);
        Assert.Equal((-5.5f, 0), (Z("WinFon"), Count("SoundSong1")));
        // TotalRound rises to 2 here with only two stars, while two stars in B1 leave it at 1, so
        // a win raises it to at least the round's own number.
        Assert.Equal((2, 2), (PlayerPrefs.GetInt("TotalRound"), PlayerPrefs.GetInt("B2")));
        Player.Wait(58);
        // The first star shows after 60 waited frames and the second 20 frames later; the third
        // stays at 1 with Oreol03 at 0 because only two were earned.
        Assert.Equal((1f, 0, 1), (Z("FirstStar"), Animator("Oreol01", "IsOreol"), Count("WinSound(Clone)")));
        Player.Wait(1);
        Assert.Equal((-6f, 1), (Z("FirstStar"), Animator("Oreol01", "IsOreol")));
        Player.Wait(20);
        Assert.Equal((-6f, 1), (Z("SecondStar"), Animator("Oreol02", "IsOreol")));
        Player.Wait(20);
        Assert.Equal((1f, 0), (Z("SerdStar"), Animator("Oreol03", "IsOreol")));
        Player.Wait(39);
        // Still B2 139 frames after the win, then "00" one frame later.
        Assert.Equal("B2", Host.SceneName);
        Player.Wait(1);
        Assert.Equal("00", Host.SceneName);
    }

    [Theory]
    [InlineData(3, 1, 0, 2, 3)]
    [InlineData(2, 1, 0, 1, 2)]
    [InlineData(1, 2, 3, 2, 3)]
    public void WinningUnlocksTheNextRoundOnlyWithThreeStarsAndKeepsTheBest(int stars, int totalRound, int best, int totalAfter, int bestAfter)
    {
        Start("B1", ("TotalRound", totalRound), ("B1", best));
        var ball = Find("Bol");
        // Star indexes 0, 1 and 2 map to x of -4, -2 and 0. Only three stars lift TotalRound from
        // 1 to 2, and a one-star win keeps the better saved B1 of 3.
        for (int star = 0; star < stars; star++) Player.Move(ball, 2 * star - 4, 0);
        Player.Move(ball, 2, 0);
        Player.Wait(1);
        Assert.Equal((totalAfter, bestAfter), (PlayerPrefs.GetInt("TotalRound"), PlayerPrefs.GetInt("B1")));
    }
}
