using UnityEngine;
using TMPro;

public class EnemyMove : MonoBehaviour
{
    public float speed;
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
        halfWidth = objectWidth / 2.0f;
        //random int with range 7 to 9
        speed = Random.Range(7, 9);
        //select from either int is zigzag or not
        ifZig = Random.Range(0, 2) == 0 ? true : false;
        //if zigzag, then change speed
        if(ifZig){
            speed = Random.Range(3, 5);
        }
            
    }

    void Update()
    {
        if(cam.GetComponent<CameraLogic>().isGameRunning()){
            // Move the object in the forward direction
            transform.Translate(Vector3.forward * Time.deltaTime * speed);

            // Determine the new position
            if (isMovingRight && ifZig)
            {
                if (transform.position.x < maxX - halfWidth - zigzagThreshold)
                {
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
