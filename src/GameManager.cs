/*
 * Keeps the player's saved progress in one object that survives scene loads, backed by
 * PlayerPrefs: money, fire speed, damage, high score, bullet lifetime, and income and range
 * levels. Awake keeps the first instance and destroys later copies. Start loads the saved values,
 * and every mutator except SetHighScore writes all fields back at once. Other scripts reach it by
 * finding the object tagged GameManager and calling its getters and adders.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public int playerMoney;
    public int playerSpeed;
    public int playerDamage;
    public int highScore;
    public float lifetime;
    public int incomeLevel;
    public int rangeLevel;

    /// <summary>
    /// Holds the first GameManager to wake. Any later copy in a reloaded scene sees this set and
    /// destroys itself, so the loaded values live in one place.
    /// </summary>
    private static GameManager _instance;

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(gameObject); // Ensure the GameManager persists across scenes
        }
        else
        {
            Destroy(gameObject); // Destroy any duplicate instances
        }
    }

    void Start()
    {
        LoadPlayerData();
    }

    void OnApplicationQuit()
    {
        SavePlayerData();
    }

    /// <summary>
    /// Writes every field under its own key and then flushes, so each call stores the full current
    /// state rather than only the value that changed.
    /// </summary>
    public void SavePlayerData()
    {
        PlayerPrefs.SetInt("PlayerMoney", playerMoney);
        PlayerPrefs.SetInt("PlayerSpeed", playerSpeed);
        PlayerPrefs.SetInt("PlayerDamage", playerDamage);
        PlayerPrefs.SetInt("HighScore", highScore); // Save the high score
        PlayerPrefs.SetFloat("Lifetime", lifetime); // Save the lifetime
        PlayerPrefs.SetInt("IncomeLevel", incomeLevel); // Save the income level
        PlayerPrefs.SetInt("RangeLevel", rangeLevel); // Save the range level
        PlayerPrefs.Save();
        Debug.Log("Data Saved: Money - " + playerMoney + ", Speed - " + playerSpeed + ", Damage - " + playerDamage + ", High Score - " + highScore + ", Lifetime - " + lifetime + ", Income Level - " + incomeLevel + ", Range Level - " + rangeLevel);
    }

    /// <summary>
    /// Missing keys fall back to defaults, so a fresh install starts with speed 2, damage 1,
    /// lifetime 2, and zero money, score and levels.
    /// </summary>
    public void LoadPlayerData()
    {
        playerMoney = PlayerPrefs.GetInt("PlayerMoney", 0);
        playerSpeed = PlayerPrefs.GetInt("PlayerSpeed", 2);
        playerDamage = PlayerPrefs.GetInt("PlayerDamage", 1);
        highScore = PlayerPrefs.GetInt("HighScore", 0); // Load the high score
        lifetime = PlayerPrefs.GetFloat("Lifetime", 2); // Load the lifetime
        incomeLevel = PlayerPrefs.GetInt("IncomeLevel", 0); // Load the income level
        rangeLevel = PlayerPrefs.GetInt("RangeLevel", 0); // Load the range level
        Debug.Log("Data Loaded: Money - " + playerMoney + ", Speed - " + playerSpeed + ", Damage - " + playerDamage + ", High Score - " + highScore + ", Lifetime - " + lifetime + ", Income Level - " + incomeLevel + ", Range Level - " + rangeLevel);
    }

    public void AddMoney(int amount)
    {
        playerMoney += amount;
        Debug.Log("Money Added: " + amount);
        SavePlayerData();
    }

    public void AddSpeed(int amount)
    {
        playerSpeed += amount;
        SavePlayerData();
    }

    public void AddDamage(int amount)
    {
        playerDamage += amount;
        SavePlayerData();
    }

    public int GetMoney()
    {
        return playerMoney;
    }

    public int GetSpeed()
    {
        return playerSpeed;
    }

    public int GetDamage()
    {
        return playerDamage;
    }

    public int GetHighScore()
    {
        return highScore;
    }

    /// <summary>
    /// Does not save; the new score reaches PlayerPrefs only on the next save call or on quit.
    /// </summary>
    public void SetHighScore(int score)
    {
        highScore = score;
    }

    /// <summary>
    /// Adds to the stored lifetime instead of replacing it, so 2 plus 0.5 gives 2.5, then saves.
    /// </summary>
    public void SetLifetime(float newLifetime)
    {
        lifetime += newLifetime;
        SavePlayerData();
    }

    public float GetLifetime()
    {
        return lifetime;
    }

    /// <summary>
    /// Each call raises the level by exactly one and saves immediately.
    /// </summary>
    public void SetIncomeLevel()
    {
        incomeLevel += 1;
        SavePlayerData();
    }

    public int GetIncomeLevel()
    {
        return incomeLevel;
    }

    public void SetRangeLevel()
    {
        rangeLevel += 1;
        SavePlayerData();
    }

    public int GetRangeLevel()
    {
        return rangeLevel;
    }
}
