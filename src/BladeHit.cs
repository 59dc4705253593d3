using UnityEngine;
using TMPro;

public class BladeHit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnCollisionEnter(Collision collision)
    {
        {
            //bounce the gun off the blade
            if(collision.gameObject.tag == "Gun"){
                Debug.Log("bounce back");
            }
            //if blade hit bullet, destroy bullet
            if(collision.gameObject.tag == "Bullet"){
                Destroy(collision.gameObject);
            }
        }
    }
}
