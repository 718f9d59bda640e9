/*
 * Checks the scene from Program.Build, with guest 0 at (0, 1) and guest 1 at (0, 2). xUnit builds
 * a fresh scene for each test, but Time.timeScale and Application.quitting are static and carry
 * over between tests.
 */
using System.Diagnostics;
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;

public class GameTests
{
    private readonly GameObject scene = Program.Build();

    private Transform Guest(int index) => scene.transform.GetChild(0).GetChild(index);

    [Fact]
    public void GuestsWanderAlongTheActiveField()
    {
        // Requires exactly one tilemap to be active after Build; cell (0, 1) is the one under
        // guest 0.
        var active = Assert.Single(scene.transform.GetChild(1).children, map => map.gameObject.activeSelf);
        var direction = active.GetComponent<Tilemap>().GetTile<VectorTile>(new Vector3Int(0, 1, 0)).direction;
        Program.Frame(scene);
        // With speed 1: (0, 1) + (±1, 0) × 0.02 = (±0.02, 1).
        Assert.Equal(new Vector2(0, 1) + direction * Time.deltaTime, Guest(0).position);
    }

    [Fact]
    public void DramaticPauseFreezesTimeForItsLength()
    {
        var watch = Stopwatch.StartNew();
        scene.BroadcastMessage("Start");
        Assert.True(watch.Elapsed.TotalSeconds >= 1.5);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void QuitRaisesQuitting()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        scene.transform.GetComponent<ApplicationControls>().Quit();
        Assert.True(quit);
    }

    [Fact]
    public void MakeSpacePushesStraightAway()
    {
        var target = Guest(1).GetComponent<Rigidbody2D>();
        Guest(0).GetComponent<MakeSpaceBehaviour>().ApplySpacing(target);
        // Guest 1 sits above guest 0, so a force of 10 × 0.02 gives (0, 0.2), straight up.
        Assert.Equal(new Vector2(0, 10 * Time.deltaTime), target.totalForce);
    }
}
