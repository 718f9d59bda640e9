/*
 * Pushes a target Rigidbody2D directly away from this object's body; Awake must cache that body
 * before ApplySpacing runs.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class MakeSpaceBehaviour : MonoBehaviour
{
    [SerializeField]
    private float makeRoomForce;
    private Rigidbody2D rb;

    private void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    public void ApplySpacing(Rigidbody2D target)
    {
        var dir = (target.position - rb.position).normalized;
        var distance = Vector2.Distance(target.position, rb.position);

        // Push weakens with distance: makeRoomForce 10 at distance 2 gives magnitude 5, then
        // scaled by frame time.
        dir *= makeRoomForce / distance * Time.deltaTime;

        target.AddForce(dir, ForceMode2D.Force);
    }
}
