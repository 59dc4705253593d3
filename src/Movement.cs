/*
 * Slides the gun's object sideways from the keyboard axis or a one-finger drag, only once
 * CameraLogic reports that play has started, and keeps it inside fixed x bounds.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    public float horizontalInput;
    float speed;
    // link to Gun
    public Collider gun;
    public GameObject cam;
    private Vector2 lastTouchPos;
        
    // Variables to check if the car is within bounds
    private float leftBound = -5.0f;
    private float rightBound = 3.0f;

    void Start()
    {
        cam = GameObject.FindGameObjectWithTag("MainMenu");
        speed = 8;
    }
    void Update()
    {
        // Check if the game is running
        if (cam.GetComponent<CameraLogic>().isGameRunning())
        {
            Move();
        }
    }

    void Move()
    {
        // Get axis for horizontal movement (A and D)
        horizontalInput = Input.GetAxis("Horizontal");

        // Add touch input
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began)
            {
                // On the first touch frame only the start point is recorded, so the keyboard axis
                // stays in effect for that frame.
                lastTouchPos = touch.position;
            }
            else if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
            {
                Vector2 touchDelta = touch.position - lastTouchPos;
                // A drag overrides the keyboard axis with its per-frame delta as a share of screen
                // width, times speed squared (64). For example, 100 pixels on a 1000-pixel screen
                // gives 6.4.
                horizontalInput = (touchDelta.x / Screen.width) * speed * speed; // Adjust the multiplier for sensitivity
                lastTouchPos = touch.position;
            }
        }

        // The clamp narrows the range by half the gun collider's world width on each side. With
        // bounds -5 and 3 and a width of 1, x stays within -4.5 to 2.5.
        float colliderWidth = gun.bounds.size.x;

        // Calculate the desired position
        Vector3 desiredPosition = transform.position + Vector3.right * Time.deltaTime * horizontalInput * speed;

        // Clamp the position to ensure the car stays within the bounds
        desiredPosition.x = Mathf.Clamp(desiredPosition.x, leftBound + colliderWidth / 2, rightBound - colliderWidth / 2);

        // Update the position
        transform.position = desiredPosition;
    }
}
