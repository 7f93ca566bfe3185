/*
 * Unit tests that build a fresh Scene and drive it through Frame with the same input lines the
 * example reads, then check the positions, texture values and audio state that result. Scene's
 * constructor resets the static time and the collider list, so each scene starts from zero.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's time, input and colliders are static, as in the real engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts with its own scene.
    /// </summary>
    private Scene scene = new Scene();

    /// <summary>
    /// The precision of 5 rounds both floats to five decimal places before comparing them.
    /// </summary>
    private static void AssertNear(float x, float y, Vector2 actual)
    {
        Assert.Equal(x, actual.x, 5);
        Assert.Equal(y, actual.y, 5);
    }

    [Fact]
    public void AnimationShowsTheTileOfTheElapsedTime()
    {
        scene.Frame("wait 3.45");
        Material material = scene.droplet.GetComponent<Renderer>().material;
        AssertNear(10 / 24F, 0, material.GetTextureOffset("_MainTex"));
        AssertNear(1 / 24F, 1, material.GetTextureScale("_MainTex"));

        // A second scene puts time back at 0 and drops the first droplet's collider. The tile
        // counts are set before its first frame runs.
        scene = new Scene();
        AnimatedTextureUV animation = scene.droplet.GetComponent<AnimatedTextureUV>();
        animation.uvAnimationTileX = 4;
        animation.uvAnimationTileY = 2;
        scene.Frame("wait 0.5");
        material = scene.droplet.GetComponent<Renderer>().material;
        AssertNear(0.25F, 0, material.GetTextureOffset("_MainTex"));
        // Scale is one tile's share on each axis: 4 columns give 0.25 and 2 rows give 0.5.
        AssertNear(0.25F, 0.5F, material.GetTextureScale("_MainTex"));
    }

    [Fact]
    public void MusicLoopsAndPMutesAndRestoresIt()
    {
        AudioSource source = scene.music.GetComponent<AudioSource>();
        // Set before Start runs, so 0.6 rather than the scene's 0.5 is the volume that comes back.
        source.volume = 0.6F;
        scene.Frame("");
        Assert.True(source.isPlaying);
        Assert.True(source.loop);
        scene.Frame("key P");
        Assert.Equal(0, source.volume);
        // Keys are cleared at the start of every frame, so a frame without P leaves the volume
        // muted.
        scene.Frame("");
        Assert.Equal(0, source.volume);
        scene.Frame("key P");
        Assert.Equal(0.6F, source.volume);
    }

    [Fact]
    public void ClickedDropletJumpsWithinTheBoundaries()
    {
        Transform droplet = scene.droplet.transform;
        droplet.position = new Vector3(200, 100, 100);
        // The ray runs at x = -200, which is 400 from the droplet's centre, well beyond its
        // half-width of 5, so nothing moves.
        scene.Frame("click -200 -100");
        Assert.Equal(new Vector3(200, 100, 100), droplet.position);

        // Beyond distanceToImage the click misses it.
        droplet.position = new Vector3(200, 100, 300);
        scene.Frame("click 200 100");
        Assert.Equal(new Vector3(200, 100, 300), droplet.position);

        droplet.position = new Vector3(200, 100, 100);
        scene.Frame("click 200 100");
        Assert.InRange(droplet.position.x, -175, 174);
        Assert.InRange(droplet.position.y, -85, 84);
        Assert.Equal(100, droplet.position.z);
    }

    [Fact]
    public void EscapeMovesTheMenuInAndOut()
    {
        scene.Frame("key Escape");
        Assert.Equal(new Vector3(-5, 0, 50), scene.menu.transform.position);
        Assert.Equal(new Vector3(12, -14, 20), scene.exit.transform.position);
        Assert.Equal(new Vector3(-9, -6, 40), scene.options.transform.position);
        Assert.Equal(new Vector3(13, 11, 20), scene.reciprocate.transform.position);
        scene.Frame("key Escape");
        foreach (GameObject item in new[] { scene.menu, scene.exit, scene.options, scene.reciprocate })
            Assert.Equal(new Vector3(0, 0, -100), item.transform.position);
    }

    [Fact]
    public void ClickOnExitQuitsUnlessSomethingStandsInFront()
    {
        scene.Frame("key Escape");
        GameObject wall = new GameObject("Wall");
        wall.transform.position = new Vector3(12, -14, 10);
        wall.AddComponent<BoxCollider>();
        // The wall's unit box starts at z 9.5, nearer than the exit's front at 19.5, so the wall
        // is the hit.
        scene.Frame("click 12 -14");
        Assert.False(scene.quit);

        wall.transform.position = new Vector3(12, -14, 30);
        scene.Frame("click 12 -14");
        Assert.True(scene.quit);
    }

    [Fact]
    public void ExampleRunsAFrameALineUntilQuit()
    {
        StringWriter output = new StringWriter();
        // Q is no KeyCode, so that line is refused. The click still prints a state before the loop
        // stops, and the last Escape is never read.
        Console.SetIn(new StringReader("key Escape\nkey Q\nclick 12 -14\nkey Escape\n"));
        Console.SetOut(output);
        Program.Main();
        // Hands console output back to real standard output for the tests that run after this one.
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(4, lines.Length);
        Assert.StartsWith("menu (-5, 0, 50) exit (12, -14, 20)", lines[0]);
        Assert.Equal("cannot read: key Q", lines[1]);
        Assert.Equal("quit", lines[3]);
    }
}
