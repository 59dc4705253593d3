/*
 * Places fire-rate pickups with the same spacing, height and bounds as the damage spawner. With
 * the same Plane, both produce pickups in identical z rows and differ only in their random x.
 */
using UnityEngine;

public class PlaneFireRate : MonoBehaviour
{
    //spawn obj
    public GameObject FireRateToSpawn;

    // Start is called before the first frame update
    void Start()
    {
        // this is to spawn the FireRate object to add FireRate;
        float planeWidthX = GameObject.Find("Plane").GetComponent<Renderer>().bounds.size.x;
        float planeLengthZ = GameObject.Find("Plane").GetComponent<Renderer>().bounds.size.z;

        // planeLengthZ is cast to int before the integer division, so a depth of 250 gives 8
        // possible spawns.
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
                 // With Plane at z 0 and depth 200, startPoint is -70 and the limit 80, so pickups
                 // appear at -70, -30, 10 and 50. The next row at 90 cuts the count to 4.
                 Vector3 spawnPosition = new Vector3(
                        Random.Range(-planeWidthX/offset, planeWidthX/offset),
                        sphereOffset,
                        startPoint + spacing * i
                    );
                    Instantiate(FireRateToSpawn, spawnPosition, Quaternion.identity);
             } else{
                // stop spawning
                noOfObstacles = i;
             }
       }
    }
}
