using UnityEngine;

public class carForce : MonoBehaviour
{
    public float speed;
    public Rigidbody2D rb;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so the car keeps accelerating while speed is nonzero.
        rb.AddForce(transform.up * speed);
    }
}
