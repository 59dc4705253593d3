/*
 * Scrolls an object toward the player along its local backward axis at 10 units per second. It
 * moves only while CameraLogic reports play running and StopWall has not been called; StartWall
 * clears that stop.
 */
using UnityEngine;

public class WallMove : MonoBehaviour
{
    private float speed = 10f; // Speed of the wall movement
    // having a reference to the camera
    public GameObject cam;
    private bool stopWall = false;

    void Start()
    {
        // Needs an object tagged MainMenu that carries CameraLogic, since Update reads it every
        // frame.
        cam = GameObject.FindGameObjectWithTag("MainMenu");
    }

    // Update is called once per frame
    void Update()
    {
        // move the wall toward the car
        // via the new way and frame time
        // Moving backward no matter what
        if(cam.GetComponent<CameraLogic>().isGameRunning() && !stopWall){
            transform.Translate(-1 * Vector3.forward * Time.deltaTime * speed);
        }
    }
    public void StopWall(){
        stopWall = true;
    }
    public void StartWall(){
        stopWall = false;
    }
}
