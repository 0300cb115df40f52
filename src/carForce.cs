using UnityEngine;

public class carForce : MonoBehaviour
{
    public float speed;
    public Rigidbody2D rb;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // FixedUpdate is called once per physics step
    void FixedUpdate()
    {
        // Runs every physics step, whatever the frame rate, so the car keeps accelerating while
        // speed is nonzero.
        rb.AddForce(transform.up * speed);
    }
}
