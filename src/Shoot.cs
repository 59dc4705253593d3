/*
 * Fires bullets automatically from firePoint while play is running and keeps the stats labels
 * current. Start pulls fire rate, damage, money and bullet lifetime from GameManager. Pickups then
 * adjust fire rate and damage locally through the public setters, while money and range go
 * straight to GameManager and are saved. Each bullet gets a BulletLifetime component with the
 * current lifetime and a size set from the damage.
 */
using UnityEngine;
using TMPro;

public class Shoot : MonoBehaviour
{
    public GameObject bulletPrefab; // Assign your bullet prefab in the Inspector
    public Transform firePoint; // The point from which bullets are fired

    private float fireRate = 2.0f; // Bullets per second
    private float bulletDamage = 1f; // How much damage each bullet does

    private float lifetime = 2f; // Lifetime of the bullets

    private float nextFireTime = 0f; // Time when the next bullet can be fired
    private float money;

    public GameObject cam;
    public GameObject gameManager;

    public TextMeshProUGUI shootingSpeedText;
    public TextMeshProUGUI damageText;
    public TextMeshProUGUI moneyText;
    public TextMeshProUGUI lifetimeText;

    void Start()
    {
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
        cam = GameObject.FindGameObjectWithTag("MainMenu");
        // GameManager stores speed and damage as ints, so the starting fire rate is a whole number
        // of shots per second. A stored 0 falls back to 2, and damage 0 falls back to 1, below.
        fireRate = gameManager.GetComponent<GameManager>().GetSpeed();
        bulletDamage = gameManager.GetComponent<GameManager>().GetDamage();
        money = gameManager.GetComponent<GameManager>().GetMoney();

        // Idel values
        if(fireRate == 0){
            fireRate = 2.0f;
        }
        if(bulletDamage == 0){
            bulletDamage = 1f;
        }
        double roundedFireRate = System.Math.Round(fireRate, 2);
        shootingSpeedText.text = "Shooting Speed " + roundedFireRate;
        damageText.text = "Damage " + bulletDamage;

        money = gameManager.GetComponent<GameManager>().GetMoney();
        moneyText.text = money.ToString();
        lifetime = gameManager.GetComponent<GameManager>().GetLifetime();
        // show the range level
        lifetimeText.text = "Level " + gameManager.GetComponent<GameManager>().GetRangeLevel();

        // Requires an object tagged Target that carries AddTarget; displayHighScore is called on
        // it once, at start.
        GameObject.FindGameObjectWithTag("Target").GetComponent<AddTarget>().displayHighScore();
    }

    void Update()
    {
        if(cam.GetComponent<CameraLogic>().isGameRunning()){
            if (Time.time > nextFireTime)
            {
                // Schedules the next shot 1/fireRate seconds ahead, so at 2 shots per second that
                // is every 0.5 seconds. At most one bullet is fired per frame.
                nextFireTime = Time.time + 1f / fireRate;
                ShootBullet();
            }
            double roundedFireRate = System.Math.Round(fireRate, 2);
            shootingSpeedText.text = "Shooting Speed " + roundedFireRate;
            damageText.text = "Damage " + bulletDamage;
            // Money is re-read from GameManager every frame, so the label also shows amounts added
            // by other scripts.
            money = gameManager.GetComponent<GameManager>().GetMoney();
            moneyText.text = money.ToString();
        }
        
    }

    /// <summary>
    /// Adds to the saved lifetime, refreshes the local copy used for new bullets, then raises the
    /// range level by one and shows it.
    /// </summary>
    public void setLifetime(float newLifetime){
        Debug.Log("New Lifetime");
        gameManager.GetComponent<GameManager>().SetLifetime(newLifetime);
        lifetime = gameManager.GetComponent<GameManager>().GetLifetime();
        gameManager.GetComponent<GameManager>().SetRangeLevel();
        // show the range level
        lifetimeText.text = "Level " + gameManager.GetComponent<GameManager>().GetRangeLevel();
    }


    void ShootBullet()
    {
        GameObject bullet = Instantiate(bulletPrefab, firePoint.position, Quaternion.identity);
        bullet.AddComponent<BulletLifetime>().setLifetime(lifetime);
        
        // set the bullet size from the damage
        bullet.GetComponent<Bullet>().setSize(bulletDamage);
    }

    /// <summary>
    /// Fire rate and damage changes stay in this component and are not written to GameManager, so
    /// they last only for this scene.
    /// </summary>
    public void setFireRate(float newFireRate){
        fireRate += newFireRate;
    }

    /// <summary>
    /// Only the whole part reaches GameManager: 2.7 adds 2 there, while the local float keeps 2.7
    /// until the next Update overwrites it.
    /// </summary>
    public void setMoney(float newMoney){
        money += newMoney;
        gameManager.GetComponent<GameManager>().AddMoney((int)newMoney);
    }

    public void decreaseFireRate(){
        fireRate = Mathf.Max(fireRate - 0.05f, 0.05f);
    }

    public void setBulletDamage(float newBulletDamage){
        bulletDamage += newBulletDamage;
    }
    public float getBulletDamage(){
        return bulletDamage;
    }
}
