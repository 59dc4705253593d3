using UnityEngine;
using TMPro;

public class EnemyBulletLifetime : MonoBehaviour
{
    public float lifetime = 1f;
    private GameObject FirePoint;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, lifetime);
        FirePoint = GameObject.FindGameObjectWithTag("FirePoint");
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag != "EnemyFirePoint" && collision.gameObject.tag != "EnemyBullet" && collision.gameObject.tag != "Enemy" && collision.gameObject.tag != "Plane")
        {
            Destroy(gameObject);
        }
        //if hit gun, decrease gun fire  rate
        if(collision.gameObject.tag == "Gun"){
            Debug.Log(collision.gameObject.tag);
            Shoot shotScript = FirePoint.GetComponent<Shoot>();
            shotScript.decreaseFireRate();
            Destroy(gameObject);
        }
    }
}
