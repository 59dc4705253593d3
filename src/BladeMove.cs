using UnityEngine;
using TMPro;

public class BladeMove : MonoBehaviour
{
    private float speed = 10f;
    public GameObject cam;

    // Start is called before the first frame update
    void Start()
    {
        cam =  GameObject.FindGameObjectWithTag("MainMenu");
    }

    // Update is called once per frame
    void Update()
    {
        if(cam.GetComponent<CameraLogic>().isGameRunning()){
            transform.Translate(Vector3.forward * 1 * Time.deltaTime * 1 * speed);
        }
    }
}
