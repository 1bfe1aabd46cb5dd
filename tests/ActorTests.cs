/*
 * Plays round B1 through Player's frame helpers and checks what follows: enemies walking, being
 * squashed and catching the ball, rings following touches and drags, and the messages that
 * animations send. Each test opens its own run with Start and reads the scene back through helpers
 * inherited from Game. The positions and depths it asserts come from the layout that Scenes.Round
 * builds, so moving an object there changes the expected numbers here.
 */
using UnityEngine;
using Xunit;

/// <summary>J10 to J13: the enemies, the rings and the animation message receivers.</summary>
public class ActorTests : Game
{
    /// <summary>
    /// Both theories share one body; the rows differ only in object names, in the distance walked
    /// in 60 frames (one second at deltaTime 1/60), and in whether an armour sprite exists.
    /// </summary>
    [Theory]
    [InlineData("Ant", "FirstAntRunAnim", "FirstAntDead", "SoundAntDead(Clone)", 1f, "LostAnt", null)]
    [InlineData("Ant2", "FirstAntRunAnim2", "FirstAntDead2", "SoundAntDead2(Clone)", 1f, "LostAnt", null)]
    public void InsectsWalkAreSquashedAndCatchTheBall(string enemy, string run, string dead, string sound, float speed, string banner, string armour) =>
        EnemyWalksIsSquashedAndCatchesTheBall(enemy, run, dead, sound, speed, banner, armour);

    [Theory]
    [InlineData("FlayLady1", "FirstFlayLadyRunAnim", "FirstFlayLadyDead", "SoundFlayLadyDead(Clone)", 0.5f, "LostFlayLady", "FlayLadyPancir")]
    [InlineData("FlayLady2", "FlayLadyRunAnim2", "FlayLadyDead2", "SoundFlayLadyDead2(Clone)", 0.5f, "LostFlayLady", "FlayLadyPancir2")]
    public void FlayLadiesWalkAreSquashedAndCatchTheBall(string enemy, string run, string dead, string sound, float speed, string banner, string armour) =>
        EnemyWalksIsSquashedAndCatchesTheBall(enemy, run, dead, sound, speed, banner, armour);

    /// <summary>
    /// Ant starts at x -7 with speed 1, so after 60 frames it must stand at -6. The next 65 frames
    /// must bring it back below that value.
    /// </summary>
    void EnemyWalksIsSquashedAndCatchesTheBall(string enemy, string run, string dead, string sound, float speed, string banner, string armour)
    {
        Start("B1", ("EffectSound", 1));
        float startX = At(enemy).x;
        Player.Wait(60);
        Assert.Equal(startX + speed, At(enemy).x, 3);
        Player.Wait(65);
        Assert.True(At(enemy).x < startX + speed, "back at its start after reaching its finish");

        // The tap must spawn exactly one death-sound clone and swap the sprites' depths, bringing
        // the dead sprite in front of the camera's nearer side.
        Tap(enemy);
        Assert.Equal(1, Count(sound));
        Assert.True(Z(run) > 0 && Z(dead) < 0, "squashed sprites in front");
        if (armour != null) Assert.Equal(2, Z(armour));
        float squashedX = At(enemy).x;
        // The enemy must stay put and squashed for 148 frames. On the 149th it returns to the
        // layout's depths: run -1, dead 1, armour -1.5.
        Player.Wait(148);
        Assert.Equal(squashedX, At(enemy).x);
        Assert.True(Z(dead) < 0, "still squashed");
        Player.Wait(1);
        Assert.Equal((-1f, 1f), (Z(run), Z(dead)));
        if (armour != null) Assert.Equal(-1.5f, Z(armour));

        // Putting the ball on the enemy's centre gives a centre distance of 0, below the 1 needed
        // for two 1 x 1 boxes to overlap, so the frame's trigger check fires. The banner must then
        // be at z -9 one frame later.
        Player.Move(Find("Bol"), At(enemy).x, At(enemy).y);
        Player.Wait(1);
        Assert.Equal(-9, Z(banner));
    }

    [Fact]
    public void RingsAreGrabbedDraggedUpToTheLimitAndLetGo()
    {
        Start("B1");
        // At the start, one HandAnR object is in the scene; letting go of the left ring must
        // remove it.
        Assert.Equal(1, Count("HandAnR"));
        // Touching makes the ring 1.5 times larger and keeps the mirrored sign of RingLeft's x
        // scale. The touch also lowers the ring from y 1.2 to 1.0; ending the touch restores both.
        Touch("LeftRingDummy", TouchPhase.Began);
        var ring = Find("RingLeft").transform;
        Assert.Equal((-1.5f, 1.5f), (ring.localScale.x, ring.localScale.y));
        Assert.Equal(1f, ring.position.y, 3);
        Touch("LeftRingDummy", TouchPhase.Ended);
        Assert.Equal((-1f, 1f), (ring.localScale.x, ring.localScale.y));
        Assert.Equal(1.2f, ring.position.y, 3);
        Assert.Equal(0, Count("HandAnR"));

        // 30 pixels at 0.02 units a pixel would be 0.6 units, but the ring stops 0.4 above 1.2, at
        // 1.6. ThisDummy drops by that 0.4 to 0.8 and moves a third of it in x.
        Player.Drag(Find("RightRingDummy"), 30);
        Assert.Equal(1.6f, At("RightRingDummy").y, 3);
        Assert.Equal(1.6f, At("ThisRope").y, 3);
        Assert.Equal(1.6f, At("RingRight").y, 3);
        Assert.Equal(6.5f - 0.4f / 3, At("ThisDummy").x, 3);
        Assert.Equal(0.8f, At("ThisDummy").y, 3);
        Assert.Equal(1, Find("RingRight").transform.localScale.x);
        // Dragging down by 30 pixels moves the ring by the full 0.6 units, from 1.6 to 1.0. A
        // 10-pixel drag on the left ring adds 0.2 units, to 1.4, and moves LeftDummy 0.2/3 in x.
        Player.Drag(Find("RightRingDummy"), -30);
        Assert.Equal(1f, At("RightRingDummy").y, 3);
        Player.Drag(Find("LeftRingDummy"), 10);
        Assert.Equal(1.4f, At("LeftRingDummy").y, 3);
        Assert.Equal(1.4f, At("RingLeft").y, 3);
        Assert.Equal(5 + 0.2f / 3, At("LeftDummy").x, 3);
    }

    [Fact]
    public void AnimationMessagesSetTheirParametersOrDestroy()
    {
        Start("B1");
        var pet = Find("PET");
        // GreenStay and YelloStay live on the one Animator that both PET scripts share. The
        // expected values are: SetStay 1 sets both, 7 leaves them at 1, and 4 sets both again.
        // Each of the other messages changes only the parameter shown in the next assertion.
        pet.SendMessage("SetStay", 1);
        pet.SendMessage("SetStay", 7);
        Assert.Equal((1, 1), (Animator("PET", "GreenStay"), Animator("PET", "YelloStay")));
        pet.SendMessage("ZerroStar2");
        Assert.Equal((0, 1), (Animator("PET", "GreenStay"), Animator("PET", "YelloStay")));
        pet.SendMessage("YelloZerroStar2");
        pet.SendMessage("ZerroStar");
        Assert.Equal((1, 0), (Animator("PET", "GreenStay"), Animator("PET", "YelloStay")));
        pet.SendMessage("YelloZerroStar");
        Assert.Equal(1, Animator("PET", "YelloStay"));
        pet.SendMessage("SetStay", 4);
        Assert.Equal((4, 4), (Animator("PET", "GreenStay"), Animator("PET", "YelloStay")));

        Find("Oreol01").SendMessage("OreolStart");
        Assert.Equal(1, Animator("Oreol01", "IsOreol"));
        Find("Oreol01").SendMessage("IsOreol");
        // Putting the ball on Star1 at x -4 makes the trigger check fire, and ActualStarHitOreol
        // and StarGo1 must exist after that frame. Destroys wait for the end of a frame, so the
        // final Wait(1) is needed before Find returns null.
        Player.Move(Find("Bol"), -4, 0);
        Find("ActualStarHitOreol").SendMessage("IsOreol");
        Find("StarGo1").SendMessage("StarOutDestroy");
        Player.Wait(1);
        Assert.Equal((null, null, null), (Find("Oreol01"), Find("ActualStarHitOreol"), Find("StarGo1")));
    }
}
