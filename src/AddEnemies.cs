/*
 * Places random enemy prefabs along the plane, once, at scene start. Each one is 30 units further
 * in z than the last, at a random x inside the plane's width, and all are turned 180 degrees.
 */
using UnityEngine;

public class AddEnemies : MonoBehaviour
{
    public GameObject[] objectsToSpawn; 
    public GameObject plane;
    // Start is called before the first frame update
    void Start()
    {
        Renderer renderer = plane.GetComponent<Renderer>();
        float planeWidthX = renderer.bounds.size.x;
        float planeLengthZ = renderer.bounds.size.z;
        Vector3 planePosition = plane.transform.position;
        int maxObjects = (int)planeLengthZ/3;

        float objectY = 0.155f;
        float spacing = 30f;
        // For a plane at z 0 with length 100 this is -40, so the enemies land at -10, 20, and then
        // 50 stops the loop.
        float _spawnZ = planePosition.z - planeLengthZ / 2f + 10;

        for(int i = 0; i < maxObjects; i++){
            float z = _spawnZ + spacing;

            // planeLengthZ - planeLengthZ * 0.5 is half the length, so this test is against the
            // plane's far edge.
            if (z >= planePosition.z + planeLengthZ - planeLengthZ*0.5f){
                break;
            }
            // The random x keeps 3 units clear of each side edge of the plane.
            float _spawnX = Random.Range(planePosition.x - planeWidthX / 2f + 3, planePosition.x + planeWidthX/2f - 3);
            Vector3 spawnPosition = new Vector3(_spawnX, objectY, z);
            if (z > planePosition.z + planeLengthZ/2){
                break;
            }
            
            //spawn random object
            int index = Random.Range(0, objectsToSpawn.Length);
            GameObject objectToSpawn = objectsToSpawn[index];
            Instantiate(objectToSpawn, spawnPosition, Quaternion.Euler(0, 180, 0));
            _spawnZ = z;
        }
    }
}
