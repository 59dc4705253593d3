using UnityEngine;
using TMPro;

public class FloorMove : MonoBehaviour
{
    private float speed = 10f;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
        transform.Translate(Vector3.right * -1 * Time.deltaTime * 1 * speed);
        
    }
}
