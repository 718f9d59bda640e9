/*
 * Builds a small scene by hand and drives it the way the engine would. It creates the objects,
 * sets private fields by name, sends Awake, then sends FixedUpdate on a timer until a line is
 * read. Build returns a root whose first child holds two guests and whose second holds two
 * tilemaps, and both Main and the tests rely on that child order.
 */
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.Tilemaps;

// The start: plays the engine's part.
public static class Program
{
    public static GameObject Build()
    {
        var root = new GameObject();
        // Created before the tilemap holder, so it is child 0 and the tilemaps are child 1.
        var guests = new GameObject(root.transform);
        var tilemaps = new GameObject(root.transform);
        for (int y = 1; y <= 2; y++)
        {
            var guest = new GameObject(guests.transform);
            guest.AddComponent<Rigidbody2D>().position = new Vector2(0, y);
            guest.AddComponent<GuestAI>().Set("speed", 1f);
            guest.AddComponent<MakeSpaceBehaviour>().Set("makeRoomForce", 10f);
        }
        foreach (int x in new[] { 1, -1 })
        {
            var tilemap = new GameObject(tilemaps.transform).AddComponent<Tilemap>();
            var tile = new VectorTile { direction = new Vector2(x, 0) };
            for (int i = 0; i < 10000; i++)
            {
                // Fills cells -50 to 49 on both axes: i = 0 gives (-50, -50) and i = 9999 gives
                // (49, 49), all sharing one tile.
                tilemap.tiles[new Vector3Int(i % 100 - 50, i / 100 - 50, 0)] = tile;
            }
        }
        root.AddComponent<GuestAIManager>().Set("guestHolder", guests.transform).Set("tilemapHolder", tilemaps.transform)
            .Set("minChangeTime", 0.5f).Set("maxChangeTime", 1.5f);
        root.AddComponent<DramaticPause>().Set("pauseLength", 1.5f);
        root.AddComponent<ApplicationControls>();
        root.BroadcastMessage("Awake");
        return root;
    }

    public static void Frame(GameObject scene)
    {
        // While timeScale is zero or below, no FixedUpdate is sent, so nothing moves.
        if (Time.timeScale > 0)
        {
            scene.BroadcastMessage("FixedUpdate");
        }
    }

    public static void Main()
    {
        var scene = Build();
        var guests = scene.transform.GetChild(0);
        // Raising Application.quitting ends the process with exit code 0.
        Application.quitting += () => Environment.Exit(0);
        // Ticks every 20 ms, matching the stub's fixed deltaTime of 0.02 s.
        using var frames = new Timer(_ => Frame(scene), null, 100, 20);
        using var lines = new Timer(_ => Console.WriteLine(
            $"time scale {Time.timeScale}, guests at {guests.GetChild(0).position} {guests.GetChild(1).position}"), null, 100, 1000);
        // Blocks for the pause while frames run.
        scene.BroadcastMessage("Start");
        Console.ReadLine();
        scene.transform.GetComponent<ApplicationControls>().Quit();
    }
}
