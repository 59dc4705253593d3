/*
 * Moves the object along its local backward axis at 10 units per second every frame, regardless of
 * game state.
 */
using UnityEngine;

public class GoldMove : MonoBehaviour
{
    private float speed = 10f; // Speed of the movement
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(-1 * Vector3.forward * Time.deltaTime * speed);
    }
}
