/*
 * Moves the boss forward at 10 units per second, but only while the CameraLogic on the "MainMenu"
 * object reports the game as running. If ifZig is set, it also sweeps sideways and turns back at x
 * limits shrunk by half its collider width plus a 1-unit threshold.
 */
using UnityEngine;
using TMPro;

public class BossEnemyMove : MonoBehaviour
{
    private float speed;
    private bool isMovingRight = true;
    private float minX = -5f;
    private float maxX = 4f;
    private float zigzagThreshold = 1f;
    public Collider enemyCollider;
    private float objectWidth;
    private float halfWidth;
    public bool ifZig;
    public GameObject cam;
    void Start()
    {
        cam =  GameObject.FindGameObjectWithTag("MainMenu");
        // Assuming the object has a BoxCollider attached
        objectWidth = enemyCollider.bounds.size.x;
        // Half the collider's world width is used to pull both turning points inward.
        halfWidth = objectWidth / 2.0f;

        speed = 10f;
            
    }

    void Update()
    {
        if(cam.GetComponent<CameraLogic>().isGameRunning()){
            // Move the object in the forward direction
            transform.Translate(Vector3.forward * Time.deltaTime * speed);

            // Determine the new position
            if (isMovingRight && ifZig)
            {
                // With a width of 2, the object turns back at x 2 (4 - 1 - 1) on this side and at
                // x -3 (-5 + 1 + 1) on the other.
                if (transform.position.x < maxX - halfWidth - zigzagThreshold)
                {
                    // The move is along negated local right. It raises world x only when the
                    // object faces world -z, for example when turned 180 degrees about y.
                    transform.Translate(Vector3.right * Time.deltaTime * -speed);
                }
                else
                    isMovingRight = false;
            }
            else if (!isMovingRight && ifZig)
            {
                if (transform.position.x > minX + halfWidth + zigzagThreshold)
                {
                    transform.Translate(Vector3.right * Time.deltaTime * speed);
                }
                else
                    isMovingRight = true;
            }
        }
    }
}
