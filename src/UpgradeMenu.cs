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
    /// neither range nor income set reloads GunGame. Range adds to the gun's bullet lifetime and
    /// income to this item's money increase, each raising its saved level.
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
            GameObject.FindGameObjectWithTag("FirePoint").GetComponent<Shoot>().setLifetime(0.5f);
            return;
        }
        if (isIncome)
        {
            Debug.Log("Income Upgrade");
            GetComponent<AddMoney>().setMoneyIncrease(10);
            return;
        }
        if(isUpgradeMenu){
            Debug.Log("Upgrade Menu");
            return;
        }
    }
}
