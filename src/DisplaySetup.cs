using UnityEngine;
using TMPro;

public class DisplaySetup : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        for(int i = 0; i < Display.displays.Length; i++){
            Display.displays[i].Activate();
        }
    }
}
