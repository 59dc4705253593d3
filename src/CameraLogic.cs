/*
 * Runs the handoff from menu to play. A click or touch clears the menu texts and glides the menu
 * camera to the character camera's pose, then swaps the active cameras and starts every scrolling
 * object. Whether play has begun is read from the menu camera's active state, which Movement,
 * Shoot and WallMove poll through isGameRunning each frame. isTransitioning keeps a second tap
 * from launching another glide while one is running.
 */
using System.Collections;
using UnityEngine;
using TMPro;

public class CameraLogic : MonoBehaviour
{
    public Camera mainMenuCamera;
    public Camera characterCamera;
    public TextMeshProUGUI shootingSpeedText;
    public TextMeshProUGUI damageText;
    public TextMeshProUGUI moneyText;
    public TextMeshProUGUI ExitText;
    public TextMeshProUGUI StartText;
    public TextMeshProUGUI TitleText;
    /// <summary>
    /// Seconds the glide takes. At 2, one second in puts the camera halfway between its start and
    /// end pose.
    /// </summary>
    public float transitionDuration = 2f;
    public GameObject upgradeMenu;

    private bool isTransitioning = false;

    void Start()
    {
        mainMenuCamera.gameObject.SetActive(true);
        upgradeMenu.SetActive(false);
        characterCamera.gameObject.SetActive(false);

        // Disable game logic by default
        DisableGameLogic();
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0) || Input.touchCount > 0)
        {
            if (!isTransitioning)
            {
                if(ExitText.text != null){
                    ExitText.text = "";
                }
                StartText.text = "";
                TitleText.text = ""; // Change text
                StartCoroutine(TransitionToCharacterCamera());
            }
        }
    }

    /// <summary>
    /// Start and end poses are captured once, so the interpolation follows a fixed path even though
    /// the menu camera itself moves each frame.
    /// </summary>
    IEnumerator TransitionToCharacterCamera()
    {
        isTransitioning = true;

        Vector3 startPosition = mainMenuCamera.transform.position;
        Quaternion startRotation = mainMenuCamera.transform.rotation;
        Vector3 endPosition = characterCamera.transform.position;
        Quaternion endRotation = characterCamera.transform.rotation;

        float elapsedTime = 0f;

        while (elapsedTime < transitionDuration)
        {
            mainMenuCamera.transform.position = Vector3.Lerp(startPosition, endPosition, elapsedTime / transitionDuration);
            mainMenuCamera.transform.rotation = Quaternion.Lerp(startRotation, endRotation, elapsedTime / transitionDuration);
            elapsedTime += Time.deltaTime;
            yield return null;
        }

        // The loop exits before the fraction reaches 1, so the pose is snapped to the exact end to
        // leave no gap.
        mainMenuCamera.transform.position = endPosition;
        mainMenuCamera.transform.rotation = endRotation;

        // Turning the menu camera off is what makes isGameRunning return true for every polling
        // script.
        mainMenuCamera.gameObject.SetActive(false);
        characterCamera.gameObject.SetActive(true);

        // Enable game logic once the character camera is active
        EnableGameLogic();
        isTransitioning = false;
    }

    public bool isGameRunning()
    {
        return !mainMenuCamera.gameObject.activeSelf;
    }

    // Method to disable game logic
    private void DisableGameLogic()
    {
    }

    // Method to enable game logic
    private void EnableGameLogic()
    {
        // Start the wall movement
        GameObject[] getWalls = GameObject.FindGameObjectsWithTag("Env");
        GameObject[] getTargets = GameObject.FindGameObjectsWithTag("Target");
        GameObject[] getFinish = GameObject.FindGameObjectsWithTag("Finish");

        // Every object tagged Env, Target or Finish must carry a WallMove component. Otherwise
        // GetComponent returns null and the StartWall call throws, leaving the remaining objects
        // unstarted.
        foreach (GameObject wall in getWalls)
        {
            wall.GetComponent<WallMove>().StartWall();
        }
        foreach (GameObject target in getTargets)
        {
            target.GetComponent<WallMove>().StartWall();
        }
        foreach (GameObject finish in getFinish)
        {
            finish.GetComponent<WallMove>().StartWall();
        }
        // Set the scoreboard to be active; it may start inactive, which a tag search would skip
        System.Array.Find(FindObjectsOfType<Transform>(true), t => t.tag == "Bar").gameObject.SetActive(true);
        
        // Log that the game has started
        Debug.Log("Game Started!");
    }
}
