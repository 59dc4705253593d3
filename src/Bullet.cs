/*
 * Launches a bullet along its forward direction at 20 units per second through its Rigidbody, and
 * can grow its uniform scale with damage.
 */
using UnityEngine;
using TMPro;

public class Bullet : MonoBehaviour
{
    private float speed;
    private Rigidbody rb;
    private float size = 5f;

    void Start()
    {
        speed = 20f;
        rb = GetComponent<Rigidbody>();
        rb.velocity = transform.forward * speed;
    }

    public void setSize(float damage){
        // The size builds up over calls: a base of 5 with damage 10 gives 6.
        size += damage*0.1f;
        transform.localScale = new Vector3(size, size, size);
    }
    
    void setSpeed(float speed){
        this.speed = speed;
    }
}
