/*
 * Each frame, casts a ray straight down with no distance limit. It records the hit distance and
 * sets its own x and z scale to the hit collider's world-space bounds size, leaving y unchanged.
 */
using UnityEngine;
using TMPro;

public class FloorDetection : MonoBehaviour
{
    public float distanceToGround;

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;
        if (Physics.Raycast(transform.position, -Vector3.up, out hit))
        {
            distanceToGround = hit.distance;
            Debug.Log("Hit: " + hit.collider.name);
            transform.localScale = new Vector3(hit.collider.bounds.size.x, transform.localScale.y, hit.collider.bounds.size.z);
        }
    }
}
