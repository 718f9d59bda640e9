/*
 * Holds two inspector-editable Vector2 settings, cellcount and size, for this component.
 */
using UnityEngine;

public class DrawGrid : MonoBehaviour
{
    [SerializeField]
    private Vector2 cellcount;
    [SerializeField]
    private Vector2 size;

    void OnDrawGizmos()
    {
    }
}
