/*
 * Resets the static game state, starts the game with Program.Start and drives it with the same
 * text commands Program reads. The tests then check console text, texture names, renderer flags
 * and Variabili. Console output goes to one StringWriter per test, and Run clears it first so each
 * call returns only its own commands' output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the program does and drives it through the program's own commands.
public class GameTests
{
    private readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs before each test and an
    /// earlier test's values do not carry over.
    /// </summary>
    public GameTests()
    {
        Console.SetOut(output);
        Variabili.Stato = 0;
        Variabili.Canestri = 0;
        Variabili.azzeracontatore = false;
        Variabili.aggiornapunteggio = false;
        HelpBase.HelpPannelloInScena = false;
        Program.Start();
    }

    private string Run(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (var command in commands)
        {
            Program.Command(command);
        }

        return output.ToString();
    }

    private static Renderer Shown(string name)
    {
        return GameObject.Find(name).GetComponent<Renderer>();
    }

    private static string Texture(string name)
    {
        // Throws if the object has no texture yet.
        return Shown(name).material.mainTexture.name;
    }

    [Fact]
    public void StartLoadsLevel1ThroughSplash()
    {
        Assert.Contains("Loads level 1", output.ToString());
        Assert.Null(GameObject.Find("Splash"));
        Assert.NotNull(GameObject.Find("Canestro"));
    }

    [Fact]
    public void PlayShowsWhileTrackedAndATapStartsTheCountdown()
    {
        Run("track Marker");
        Assert.True(Shown("Play").enabled);
        Run("lose Marker");
        Assert.False(Shown("Play").enabled);
        Run("track Marker", "tap 100 100");
        Assert.Equal(11, Variabili.Stato);
    }

    [Fact]
    public void RestartButtonStartsAndEndsAGame()
    {
        Assert.Contains("Button Play", Run("look"));
        // GUI rects count y from the top, so a tap at y 290 lands 600 − 290 = 310 pixels down.
        Assert.Contains("Button Ready", Run("tap 400 290", "wait 1", "look"));
        Assert.Equal(11, Variabili.Stato);
        Assert.Contains("Button Finito", Run("wait 30", "look"));
        // 0.1 s is seven frames, enough for the release.
        Assert.Contains("Button Play", Run("tap 400 290", "wait 0.1", "look"));
        Assert.Equal(0, Variabili.Stato);
    }

    [Fact]
    public void ReadyCountsDownResetsTheScoreThenStartsTheTimer()
    {
        Variabili.aggiornapunteggio = true;
        Run("track Marker");
        Assert.Equal("2", Texture("p3"));
        Run("tap Play");
        Assert.Equal("3", Texture("Ready"));
        Assert.Equal("0", Texture("p3"));
        // Ready shows the digits 3, 2, 1 and 0 in turn, one second each, and hides after the last.
        foreach (var n in new[] { "2", "1", "0" })
        {
            Run("wait 1");
            Assert.Equal(n, Texture("Ready"));
        }

        Run("wait 1");
        Assert.False(Shown("Ready").enabled);
        Assert.Equal(21, Variabili.Stato);
    }

    [Fact]
    public void TimerCountsDownTicksInTheLastTenSecondsAndWhistles()
    {
        Run("track Marker", "tap Play", "wait 4");
        Assert.Equal("20", Texture("t1") + Texture("t2"));
        Assert.DoesNotContain("tick", Run("wait 12"));
        // Sixteen seconds after the tap no tick has played yet. Then the display reads 09 in red,
        // and the tick follows within a second.
        Assert.Equal("09", Texture("t1") + Texture("t2"));
        Assert.Equal(Color.red, Shown("t1").material.color);
        Assert.Contains("Timer plays tick", Run("wait 1"));
        Assert.Contains("Fischio plays fischio", Run("wait 9"));
        Assert.Equal(3, Variabili.Stato);
    }

    private void Shoot()
    {
        // Five seconds passes the four-second countdown. The tap then lands at Spara's centre,
        // inside its box.
        Run("track Marker", "tap Play", "wait 5", "tap Spara");
    }

    [Fact]
    public void ShootMakesABallWithForceAndTheNextCountdownClearsIt()
    {
        Shoot();
        var ball = GameObject.Find("Palla(Clone)");
        Assert.Contains(ball.transform, GameObject.Find("Palle").transform.Cast<Transform>());
        Assert.Equal(new Vector3(0, 300 / 1.6f, 300), ball.GetComponent<Rigidbody>().force);
        // The game ends within 30 s, and the next countdown removes the clone.
        Run("wait 30", "tap Play");
        Assert.Null(GameObject.Find("Palla(Clone)"));
    }

    [Fact]
    public void EachBallInTheCounterAddsTwoWithCarry()
    {
        Shoot();
        Run("enter Contatore", "enter Contatore", "enter Contatore", "enter Contatore", "enter Contatore");
        Assert.Equal(5, Variabili.Canestri);
        // Five baskets at two points each make 10, so p2 carries 1 and p1 and p3 show 0.
        Assert.Equal("010", Texture("p1") + Texture("p2") + Texture("p3"));
        // A collider that is not a ball leaves the count unchanged.
        GameObject.Find("Contatore").SendMessage("OnTriggerEnter", GameObject.Find("Spara").GetComponent<Collider>());
        Assert.Equal(5, Variabili.Canestri);
    }

    [Fact]
    public void BallSoundsFollowWhatItHits()
    {
        Shoot();
        Assert.Contains("Palla(Clone) plays terreno at volume 0.50", Run("hit Pavimento 5"));
        Assert.Contains("Palla(Clone) plays canestro at volume 0.30", Run("hit Canestro 3"));
        Assert.Contains("Palla(Clone) plays rete at volume 0.20", Run("hit Attack rete 2"));
        Assert.Contains("Palla(Clone) plays contatore", Run("enter Contatore"));
        // Hitting Spara or entering Canestro plays no sound.
        Assert.DoesNotContain("plays", Run("hit Spara 5", "enter Canestro"));
    }

    [Fact]
    public void GameOverShowsWhileTrackedThenTheGameIsIdle()
    {
        Run("track Marker", "tap Play", "wait 26");
        Assert.Equal(3, Variabili.Stato);
        Assert.True(Shown("GameOver").enabled);
        Run("wait 3");
        Assert.Equal(0, Variabili.Stato);
        Assert.False(Shown("GameOver").enabled);
        Run("tap Play", "wait 1");
        Assert.Equal(11, Variabili.Stato);
    }

    [Fact]
    public void HelpShowsWhileTheMarkerIsLost()
    {
        Assert.True(Shown("HelpBase").enabled);
        // With the marker lost, a tap anywhere slides the help panel in.
        Assert.Contains("HelpPannello plays animation helpin", Run("tap 100 100"));
        Assert.Contains("HelpPannello plays animation helpout", Run("track Marker"));
        Assert.False(Shown("HelpBase").enabled);
    }

    [Fact]
    public void HelpCloseButtonTakesThePanelOut()
    {
        Run("tap 100 100");
        Assert.Contains("HelpPannello plays animation helpout", Run("tap HelpClose"));
        Assert.False(HelpBase.HelpPannelloInScena);
    }

    [Fact]
    public void HelpPanelOpensItsLink()
    {
        // The centre (200, 450) is outside the close button's box, so the ray meets the panel.
        Assert.Contains("Opens http://", Run("tap HelpPannello"));
    }

    [Fact]
    public void BasketFollowsTheTrackedMarker()
    {
        Run("track Marker 2");
        Assert.Equal(GameObject.Find("Marker 2").transform.position, GameObject.Find("Canestro").transform.position);
    }

    [Fact]
    public void RotationLockFacesDown()
    {
        // The lock's rotation turns +z onto −y.
        var facing = System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitZ, GameObject.Find("Bloccarotazione").transform.rotation);
        Assert.Equal(-1, facing.Y, 5);
    }

    [Fact]
    public void PlayAndGameOverDoNothingWhileTheMarkerIsLost()
    {
        // While the marker is lost, Play ignores taps and GameOver neither shows nor moves on.
        Run("tap Play");
        Assert.Equal(0, Variabili.Stato);
        Variabili.Stato = 3;
        Run("wait 4");
        Assert.False(Shown("GameOver").enabled);
        Assert.Equal(3, Variabili.Stato);
    }

    [Fact]
    public void AShotNeedsPlayAndTheButton()
    {
        // Neither tap shoots: Spara is tapped before any game starts, and the later tap lies
        // outside its box.
        Run("track Marker", "tap Spara", "wait 5", "tap 100 100");
        Assert.Null(GameObject.Find("Palla(Clone)"));
    }

    [Fact]
    public void UnknownCommandsNamesAndBallsAreReported()
    {
        Assert.Contains("Unknown command: jump", Run("jump"));
        Assert.Contains("No object named Nothing", Run("tap Nothing"));
        Assert.Contains("No ball in play", Run("hit Pavimento 1"));
        // Camera has no Renderer, so "track" changes nothing and the frame prints nothing.
        Assert.Equal("", Run("track Camera"));
    }
}
