/*
 * Ends the run when the gun enters this trigger. It stops every WallMove on objects tagged "Env",
 * "Target" and "Finish", hides the "Bar" object, and starts the countdown of the AddTarget on the
 * "Target" object. Enemies that reach the line, by trigger or by collision, are destroyed.
 */
using UnityEngine;

public class FinishLine : MonoBehaviour
{
    private GameObject FirePoint;
    public GameObject enemyPrefab;

    private void Start()
    {
        FirePoint = GameObject.FindGameObjectWithTag("FirePoint");
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log(other + " Collided with Finish Line");
        if (other.gameObject.tag == "Gun")
        {
            GameObject[] envWalls = GameObject.FindGameObjectsWithTag("Env");
            GameObject[] targetWalls = GameObject.FindGameObjectsWithTag("Target");
            GameObject[] finishWalls = GameObject.FindGameObjectsWithTag("Finish");
            foreach(GameObject wall in envWalls){
                // Every object with these three tags needs a WallMove component. GetComponent
                // returns null otherwise, and the call fails.
                wall.GetComponent<WallMove>().StopWall();
            }
            foreach(GameObject wall in targetWalls){
                wall.GetComponent<WallMove>().StopWall();
            }
            foreach(GameObject wall in finishWalls){
                wall.GetComponent<WallMove>().StopWall();
            }
            // FindGameObjectWithTag finds only active objects, so "Bar" must still be active here.
            GameObject.FindGameObjectWithTag("Bar").SetActive(false);
            // This finds a single "Target" object, which must carry AddTarget. Its timer starts
            // counting from here.
            GameObject.FindGameObjectWithTag("Target").GetComponent<AddTarget>().StartTimer();
        }
        if(other.gameObject.tag == "Enemy"){
            Destroy(other.gameObject);
        }
    }


    void OnCollisionEnter(Collision collision){
        if (collision.gameObject.tag == "Enemy"){
            Destroy(collision.gameObject);
        }
    }


    // Update is called once per frame
    void Update()
    {
    }
}
