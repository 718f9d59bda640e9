/*
 * A tile that holds one direction vector for its cell.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class VectorTile : TileBase
{
    public Vector2 direction;
}
