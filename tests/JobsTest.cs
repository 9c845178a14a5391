/*
 * Tests each job of the game against a fresh Scene: a test feeds key strings frame by frame and
 * then checks positions, turn flags, cameras, the countdown and the win labels.
 */
using System;
using UnityEngine;
using Xunit;

// One test a job of shared/GAME.md, through the example's scene and frames.
public class JobsTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so no scene state is shared between tests.
    /// </summary>
    readonly Scene scene = new();

    void Walk(string keys, int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            scene.Frame(keys);
        }
    }

    /// <summary>
    /// Sends empty frames until the Controller hands the turn to the killer.
    /// </summary>
    void UntilKillersTurn()
    {
        while (scene.Controller.VicActive)
        {
            scene.Frame("");
        }
    }

    [Fact]
    public void VictimWalksWithWasdOnItsTurn()
    {
        // W and D each move the victim 0.5 in a 0.1 s frame. LeftArrow belongs to the killer, so
        // it is ignored.
        scene.Frame("W D LeftArrow");
        Assert.Equal(new Vector3(0.5f, 0, 0.5f), scene.Vic.transform.position);
        Assert.Equal(new Vector3(5, 0, 0), scene.Kil.transform.position);
    }

    [Fact]
    public void KillerWalksWithArrowsOnItsTurn()
    {
        UntilKillersTurn();
        scene.Frame("LeftArrow UpArrow W");
        Assert.Equal(new Vector3(4.5f, 0, 0.5f), scene.Kil.transform.position);
        Assert.Equal(new Vector3(0, 0, 0), scene.Vic.transform.position);
    }

    [Fact]
    public void CountdownRunsOutAndSwapsTurnCamerasAndMovement()
    {
        scene.Frame("");
        // One frame in, the countdown shows StartTime 1 × 5 − 0.1 = 4.9.
        Assert.Equal(1 * 5 - 0.1, scene.Controller.CurrentTime, 3);
        Walk("S", 10);
        UntilKillersTurn();
        Assert.False(scene.Controller.VicCamera.enabled);
        Assert.True(scene.Controller.KilCamera.enabled);
        Assert.False(scene.Vic.GetComponent<VictimS>().enabled);
        Assert.True(scene.Kil.GetComponent<KillerS>().enabled);
        // Ten S frames leave the victim at (0,0,−5), √50 ≈ 7.07 from the killer. The test expects
        // 7.07 − 0.1.
        Assert.Equal(1 * Math.Sqrt(5 * 5 + 5 * 5) - 0.1, scene.Controller.CurrentTime, 3);
    }

    [Fact]
    public void KeyIsPickedUpAndGone()
    {
        // By the fourth frame z = 2, which is within one unit of the key at z = 3.
        Walk("W", 5);
        Assert.True(scene.Vic.GetComponent<VictimS>().HasKey);
        Assert.False(scene.Key.activeSelf);
    }

    [Fact]
    public void DoorShowsVicWinOnlyWithTheKey()
    {
        // At x = −2.5 the victim touches the door but still has no key. Leaving the door and
        // coming back sends the enter again.
        Walk("A", 5);
        Assert.False(scene.VicWin.enabled);
        Walk("D W", 5);
        Walk("A S", 5);
        Assert.True(scene.VicWin.enabled);
    }

    [Fact]
    public void KillerTouchingVictimShowsKilWin()
    {
        UntilKillersTurn();
        // After nine frames the killer is at x = 0.5, within one unit of the victim.
        Walk("LeftArrow", 9);
        Assert.True(scene.KilWin.enabled);
    }
}
