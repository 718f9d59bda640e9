/*
 * Moves the body's position directly by direction × speed × deltaTime; IdleWander needs Awake to
 * have set rb first.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class GuestAI : MonoBehaviour
{
    [SerializeField]
    private float speed;
    private Rigidbody2D rb;

    private void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    public void IdleWander(Vector2 direction)
    {
        rb.position += direction * speed * Time.deltaTime;
    }
}
