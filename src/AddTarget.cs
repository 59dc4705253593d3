/*
 * Runs a damage-test target. After StartTimer is called, a 7-second countdown runs, and each
 * bullet that enters the trigger adds the gun's current bullet damage to a total. When the
 * countdown reaches zero, it updates the high score, pays a money reward by damage tier, saves
 * through the GameManager, opens the upgrade menu, refreshes the level labels and deactivates
 * itself.
 */
using System;
using TMPro;
using UnityEngine;

public class AddTarget : MonoBehaviour
{
    /// <summary>
    /// The timer is a double so that it can go straight to Math.Round for the two-decimal label.
    /// </summary>
    private double timer = 7f;
    private float totalDamage = 0f;
    public GameObject gun;
    public GameObject gameManager;
    private bool timerStarted = false;
    public TextMeshProUGUI damageAddedText;
    public TextMeshProUGUI timerText;
    public TextMeshProUGUI highScoreText;
    public TextMeshProUGUI lifetimeText;
    public TextMeshProUGUI IncomeLevelText;
    public GameObject upgradeMenu;
    

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
    }

    public void StartTimer()
    {
        timerStarted = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (timerStarted)
        {
            // Nothing counts down until StartTimer has set the flag.
            timer -= Time.deltaTime;
            if (timer > 0)
            {
                
                timerText.text = Math.Round(timer, 2).ToString();
            }
            else
            {
                // The total is truncated before it is compared with the high score and stored.
                if ((int)totalDamage > gameManager.GetComponent<GameManager>().GetHighScore())
                {
                    gameManager.GetComponent<GameManager>()
                        .SetHighScore((int)totalDamage);
                }
                //check damage for 100, 200, 500, 1000, 5000 and if the player has reached one of these thresholds money is added
                if (totalDamage >= 5000)
                {
                    gameManager.GetComponent<GameManager>().AddMoney(3000);
                }
                else if (totalDamage >= 1000)
                {
                    gameManager.GetComponent<GameManager>().AddMoney(800);
                }
                else if (totalDamage >= 500)
                {
                    gameManager.GetComponent<GameManager>().AddMoney(200);
                }
                else if (totalDamage >= 200)
                {
                    gameManager.GetComponent<GameManager>().AddMoney(40);
                }
                else if (totalDamage >= 100)
                {
                    gameManager.GetComponent<GameManager>().AddMoney(20);
                }
                // The save runs after the high score and money updates, so it includes both.
                gameManager.GetComponent<GameManager>().SavePlayerData();
                upgradeMenu.SetActive(true);
                Debug.Log("Range Level: " + gameManager.GetComponent<GameManager>().GetRangeLevel().ToString());
                lifetimeText.text = "Level " + gameManager.GetComponent<GameManager>().GetRangeLevel().ToString();
                IncomeLevelText.text = "Level " + gameManager.GetComponent<GameManager>().GetIncomeLevel().ToString();
                // Deactivating the object stops Update, so this end-of-round block runs once.
                gameObject.SetActive(false);
            }
        }
    }

    public void displayHighScore()
    {
        highScoreText.text = "<b>High Score</b>\n" + gameManager.GetComponent<GameManager>().GetHighScore().ToString();
    }




    //check for collision with bullet
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bullet")
        {
            // The damage comes from the Shoot component on the gun object set in the inspector,
            // read at the moment of each hit.
            Shoot shotScript = gun.GetComponent<Shoot>();
            Debug.Log("Bullet hit target");
            Debug.Log("Gun: " + gun);
            Debug.Log("Shoot: " + shotScript);
            totalDamage += shotScript.getBulletDamage();
            Destroy(other.gameObject);
            damageAddedText.text = "Damage = " + Math.Round(totalDamage, 2).ToString();
        }
    }
}
