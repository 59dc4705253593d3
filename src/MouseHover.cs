/*
 * Turns a TextMeshPro menu label into a button. It turns red while the pointer is over it and
 * restores its colour on exit. On click it either loads the GunGame scene or quits, depending on
 * its flags.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;
using UnityEngine.SceneManagement;

public class MouseHover : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public TextMeshProUGUI textMesh; // Assign in the Inspector if needed
    private Color originalColor;
    public bool isStart = false;
    public bool isQuit = false;

    void Start()
    {
        // Replaces any Inspector assignment with the text component on this same object. If there
        // is none, the hover handlers do nothing.
        textMesh = GetComponent<TextMeshProUGUI>();
        Debug.Log(textMesh);
        if (textMesh == null)
        {
            Debug.LogError("TextMeshProUGUI component not found on the game object.");
            return;
        }
        originalColor = textMesh.color;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (textMesh != null)
        {
            textMesh.color = Color.red; // Change to the color you want
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (textMesh != null)
        {
            textMesh.color = originalColor; // Revert to the original color
        }
    }

    /// <summary>
    /// The flags are checked independently, so a label with both set loads the scene and then
    /// requests quit.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (isStart)
        {
            Debug.Log("Loading GunGame scene...");
            SceneManager.LoadScene("GunGame");
        }
        if (isQuit)
        {
            Debug.Log("Quitting application...");
            Application.Quit();
        }
    }
}
