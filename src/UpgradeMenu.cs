/*
 * Handles clicks on upgrade-screen items, with the action chosen by Inspector flags.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class UpgradeMenu : MonoBehaviour, IPointerClickHandler
{
    public bool isRange = false;
    public bool isIncome = false;
    public bool isUpgradeMenu = false;
    public GameObject upgradeMenu;

    void Start()
    {
    }

    void Update()
    {
        
    }

    /// <summary>
    /// The order of the flag checks decides the action. Only an item with isUpgradeMenu set and
    /// neither range nor income set reloads GunGame. Range and income clicks only write a log line.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        // is Back to map
        if(!isRange && !isIncome && isUpgradeMenu){
            Debug.Log("Loading GunGame scene...");
            SceneManager.LoadScene("GunGame");
            return;
        }
        if (isRange)
        {
            Debug.Log("Range Upgrade");
            return;
        }
        if (isIncome)
        {
            Debug.Log("Income Upgrade");
            return;
        }
        if(isUpgradeMenu){
            Debug.Log("Upgrade Menu");
            return;
        }
    }
}
