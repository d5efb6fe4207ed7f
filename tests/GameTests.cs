/*
 * Drives the game as the example does: the constructor loads scene 1 through Program.Main with
 * empty input, so the read loop ends at once, and each test then feeds commands to Program.Do and
 * reads the player, Engine.live and Time directly. Engine.live and the timers are static and
 * cleared by that reload, and tests in one xUnit class run one after another, which this shared
 * state needs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    player p;

    public GameTests()
    {
        Run("");
        p = Program.bird.GetComponent<player>();
    }

    static void Run(string input)
    {
        // Main reads its commands from Console.In, so the input has to be swapped in before it
        // runs.
        Console.SetIn(new System.IO.StringReader(input));
        Program.Main();
    }

    static void Do(params string[] lines) => Array.ForEach(lines, Program.Do);

    static Transform Find(string name) => Engine.live.Find(g => g.name == name)?.transform;

    static GameObject[] Games() => Find("tekrar").GetComponent<tekrar>().games;

    /// <summary>
    /// The copy is live and started at once, at the prefab's position but with the given z turn.
    /// </summary>
    static Transform Copy(GameObject prefab, float z) => UnityEngine.Object.Instantiate(prefab, null, Quaternion.Euler(0, 0, z)).transform;

    [Fact]
    public void Start_a_round()
    {
        Do("step 9");
        Assert.Equal((0f, true), (Time.timeScale, p.but.activeSelf));
        Do("basla");
        Assert.Equal((1f, false), (Time.timeScale, p.but.activeSelf));
    }

    [Fact]
    public void Flap()
    {
        p.transform.position.y = 4;
        Do("basla", "ziblama", "step 1");
        p.transform.position.y = 3;
        Do("step 2");
        Assert.Equal((true, 5.804f, 29.81f), (p.audioo.isPlaying, MathF.Round(p.inme, 3), MathF.Round(p.transform.rotation.eulerAngles.z, 2)));
    }

    [Fact]
    public void Score()
    {
        Do("enter pipe", "enter score", "enter score");
        Assert.Equal((true, "2"), (p.scor.isPlaying, p.sco.text));
    }

    [Fact]
    public void Crash()
    {
        Do("basla", "enter score", "hit", "step 14");
        Assert.Equal((true, "video", true, "SCORE : 1", true, 1f), (p.aud.isPlaying, UnityEngine.Advertisements.Advertisement.shown,
            p.GetComponent<Animator>().GetBool("bomba"), p.score.text, p.BUTT.activeSelf, Time.timeScale));
        // The scale still reads 1 after 14 steps and 0 after one more, pinning the step at which
        // time stops.
        Do("step 1");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Restart()
    {
        Do("basla", "enter score", "tekrar");
        // Fetched again: if tekrar reloaded the scene, Build made a new bird and the old player is
        // no longer live.
        p = Program.bird.GetComponent<player>();
        Assert.Equal((0, 0f, true), (p.sc, Time.timeScale, p.but.activeSelf));
    }

    [Fact]
    public void Quit()
    {
        Run("exıt\nbasla");
        // Had basla been read after the quit, the scale would be 1, as Start_a_round shows.
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Banner_ad() => Assert.Equal("ads: banner ca-app-pub-0000000000000000~0000000000 SmartBanner Bottom, test devices SIMULATOR, " +
        "ca-app-pub-0000000000000000/0000000000", GoogleMobileAds.Api.BannerView.loaded);

    [Fact]
    public void Obstacle_spawner()
    {
        Do("basla", "step 100");
        // The seven objects made by Program.Make fill indexes 0 to 6, so index 7 is the first
        // object added afterwards.
        Assert.Equal(Find("geem").position, Engine.live[7].transform.position);
        Do("step 150");
        Assert.Equal(2, Engine.live.Count(g => g.transform.position.x == 10));
        // tak is sent straight to tekrar, skipping its timers, before checking that each prefab
        // has a live clone.
        for (int k = 0; k < 99; k++) Find("tekrar").gameObject.SendMessage("tak");
        Assert.All(Games(), x => Assert.NotNull(Find(x.name + "(Clone)")));
    }

    [Fact]
    public void Spawn_point()
    {
        var at = Enumerable.Range(0, 9).Select(k => { Do("basla", "step 1"); return Find("geem").position; }).ToList();
        Assert.True(at.All(v => v.x == 10 && v.y >= -0.5f && v.y <= 3) && at.Distinct().Count() > 1);
    }

    [Fact]
    public void Moving_spawners()
    {
        var nar = Copy(Games()[1], 180);
        var saham = Copy(Games()[3], 0);
        Do("basla", "step 50");
        Transform copy = Find("nar(Clone)"), other = Find("ashaam(Clone)");
        // The last value expects 30 degrees, the turn Program.Build gives the ashaam prefab.
        Assert.Equal((3f, -3f, nar.position, nar.rotation, saham.position, 30f), (MathF.Round(nar.position.x, 3), MathF.Round(saham.position.x, 3),
            copy.position, copy.rotation, other.position, other.rotation.eulerAngles.z));
        Do("step 251");
        Assert.Empty(new[] { nar.gameObject, saham.gameObject }.Intersect(Engine.live));
    }

    [Fact]
    public void Movers()
    {
        // With a 90 degree turn Translate maps a local move (x, y) to (-y, x), so each copy's axes
        // are swapped in the world.
        var movers = new[] { Games()[0], Games()[1].GetComponent<Nar>().nar, Games()[2].GetComponent<Nar>().nar, Games()[3].GetComponent<saham>().ashaam }
            .Select(x => Copy(x, 90)).ToList();
        Do("basla", "step 50");
        Assert.Equal(new[] { 0f, -3, -1, -2, 1, 2, 1, -2 }, movers.SelectMany(t => new[] { MathF.Round(t.position.x, 3), MathF.Round(t.position.y, 3) }));
        Do("step 151");
        Assert.DoesNotContain(movers[1].gameObject, Engine.live);
    }

    [Fact]
    public void Spinning_blade()
    {
        Find("selender").position.x = -0.59f;
        Do("basla", "step 1");
        Find("selender").position.x = -0.6f;
        Do("step 1");
        // transelender has to end with the same rotation as the blade it was given in
        // Program.Build.
        Assert.Equal((345.8f, Find("fas").rotation), (MathF.Round(Find("fas").rotation.eulerAngles.z, 1), Find("transelender").rotation));
    }
}
