using UnityEngine;
using TMPro;

public class BulletLifetime : MonoBehaviour
{
    public float lifetime = 2f;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, lifetime);
    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag != "FirePoint" && collision.gameObject.tag != "Gun" && collision.gameObject.tag != "Bullet" && collision.gameObject.tag != "Plane")
        {
            Destroy(gameObject);
        }
    }

    public void setLifetime(float lifetime)
    {
        this.lifetime = lifetime;
    }
}
