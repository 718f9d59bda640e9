// Stands in for the Unity engine's tilemaps.
using System;
using System.Collections.Generic;

namespace UnityEngine.Tilemaps;

public class TileBase;

public class Tilemap : Component
{
    public readonly Dictionary<Vector3Int, TileBase> tiles = new();

    /// <summary>
    /// Floors to unit cells; Unity applies the grid.
    /// </summary>
    public Vector3Int WorldToCell(Vector2 position) => new((int)MathF.Floor(position.X), (int)MathF.Floor(position.Y), 0);

    public T GetTile<T>(Vector3Int position) where T : TileBase => tiles.GetValueOrDefault(position) as T;
}
