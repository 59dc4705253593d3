using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform target; // Reference to the target GameObject (gun)
    private Vector3 offset = new Vector3(-0.3f, 0.672f, -2f); // Offset from the target position

    // Update is called once per frame
    void Update()
    {
        // Calculate the new position based on the target position and offset
        Vector3 newPosition = target.position + offset;

        // Set the camera's position to the calculated position
        transform.position = newPosition;
    }
}
