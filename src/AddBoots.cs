/*
 * Scatters randomly chosen obstacle prefabs in rows 30 units apart along the z axis of a plane,
 * once, when the scene starts. It reads the plane's size from its renderer bounds, the centre z
 * from the object named "Plane", and a width from the object tagged "FireRate". Each prefab's name
 * decides its height, rotation and sideways margin.
 */
using UnityEngine;

public class AddBoots : MonoBehaviour
{
    public GameObject[] objectsToSpawn; 
    public GameObject plane;
    // Start is called before the first frame update
    void Start()
    {        

        Renderer renderer = plane.GetComponent<Renderer>();
        float planeWidthX = renderer.bounds.size.x;
        float planeLengthZ = renderer.bounds.size.z;
        // The cast applies to planeLengthZ before the division, so this is integer division: a
        // plane 100 long gives 25 candidate rows.
        int maxObjects = (int)planeLengthZ/4;

        float middleZ = GameObject.Find("Plane").transform.position.z;
        GameObject imageObject = GameObject.FindGameObjectWithTag("FireRate");
        // Four times this object's width is kept clear at the left edge of the "Combined" range
        // only.
        float imageWidthX = imageObject.GetComponent<Renderer>().bounds.size.x*4;

        float paddingX = 2.5f;
        float objectY = 2.8f;
        float bladeY = 0.75f;
        float spacing = 30f;
        // For middleZ 0 and length 100 the first row sits at -40 + 10 = -30.
        float _spawnZ = middleZ - planeLengthZ / paddingX + 10;

        for(int i = 0; i < maxObjects; i++){
            // The rows stop before middleZ + length / 2.5. With the numbers above, rows land at
            // -30, 0 and 30, and row 3 at 60 falls through to the else branch.
            if (_spawnZ + spacing * i < middleZ + planeLengthZ / paddingX){
                //spawn random object
                int index = Random.Range(0, objectsToSpawn.Length);
                GameObject objectToSpawn = objectsToSpawn[index];
                if (objectToSpawn.name.Contains("Combined")){
                   // The x limits are divided by paddingX around world x = 0, not around the
                   // plane's position.
                   Vector3 objectSpawnPosition = new Vector3(Random.Range((-planeWidthX + imageWidthX + 2)/ paddingX, (planeWidthX - imageWidthX) / paddingX), bladeY + objectY, _spawnZ + spacing * i);
                    Instantiate(objectToSpawn, objectSpawnPosition, Quaternion.identity);
                }else if (objectToSpawn.name.Contains("SawBlade")){
                    //spawn object at random position away from edge
                    Vector3 objectSpawnPosition = new Vector3(Random.Range(-planeWidthX / paddingX + 2, planeWidthX / paddingX - 2), 6.17f, _spawnZ + spacing * i);
                    Instantiate(objectToSpawn, objectSpawnPosition, Quaternion.Euler(0, 180, 0));
                }else if (objectToSpawn.name.Contains("spike")){
                    //spawn object at random position away from edge
                    Vector3 objectSpawnPosition = new Vector3(Random.Range(-planeWidthX / paddingX + 2, planeWidthX / paddingX - 2), 0.0228f, _spawnZ + spacing * i);
                    Instantiate(objectToSpawn, objectSpawnPosition, Quaternion.identity);
                }else{
                    //spawn object at random position away from edge
                    Vector3 objectSpawnPosition = new Vector3(Random.Range(-planeWidthX / paddingX + 1, planeWidthX / paddingX - 1), bladeY, _spawnZ + spacing * i);
                    Instantiate(objectToSpawn, objectSpawnPosition, Quaternion.Euler(0, 270, 0));
                }
            }
            else{
                // Setting the bound to i ends the loop after this pass, so no row is placed past
                // the first one that misses.
                maxObjects = i;
            }


        }
    }



}
