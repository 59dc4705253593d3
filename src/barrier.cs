using UnityEngine;
using TMPro;

public class barrier : MonoBehaviour
{
    //on collision with bullet, destroy bullet
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bullet")
        {
            Destroy(other.gameObject);
        }
    }
}
