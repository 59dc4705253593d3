/*
 * Scatters damage pickups once at start along the object named Plane. It places one every 40 units
 * in z, starting near the back edge, at height 1 and at a random x within the inner part of the
 * plane's width.
 */
using UnityEngine;

public class PlaneDamage : MonoBehaviour
{
    //spawn obj
    public GameObject DamageToSpawn;

    // Start is called before the first frame update
    void Start()
    {
        // this is to spawn the Damage object to add Damage;

        // get the size of the plane
        // find the Plane object
        float planeWidthX = GameObject.Find("Plane").GetComponent<Renderer>().bounds.size.x;
        float planeLengthZ = GameObject.Find("Plane").GetComponent<Renderer>().bounds.size.z;

        // The cast applies to planeLengthZ before dividing, so this is integer division; a plane
        // 300 deep allows at most 10 spawns.
        int noOfObstacles = (int) planeLengthZ/30;

        float middleZ = GameObject.Find("Plane").transform.position.z;

        float offset = 2.5f;

        float sphereOffset = 1.0f;

        // spacing between the spawned objects
        float spacing = 40.0f;

        // get the starting position, the orgin
        float startPoint = middleZ - planeLengthZ/offset + 10f;

        // we are trying to spawn the sphere
        for(int i = 0; i < noOfObstacles; i++)
       {
            // condiion to not spawn too far back
            if(startPoint + spacing * i < middleZ + planeLengthZ/offset){
                 // Take Plane at z 0 with depth 300: startPoint is -110 and the limit 120, so
                 // pickups land at -110, -70, -30, 10, 50 and 90. At 130 the count is cut to 6,
                 // which ends the loop. On a plane 100 wide, random x falls within ±40.
                 Vector3 spawnPosition = new Vector3(
                        Random.Range(-planeWidthX/offset, planeWidthX/offset),
                        sphereOffset,
                        startPoint + spacing * i
                    );
                    Instantiate(DamageToSpawn, spawnPosition, Quaternion.identity);
             } else{
                // stop spawning
                noOfObstacles = i;
             }
       }
    }
}
