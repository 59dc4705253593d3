/*
 * Fires enemy bullets from firePoint at fireRate shots per second while CameraLogic reports the
 * game as running. Each bullet gets an EnemyBulletLifetime component.
 */
using UnityEngine;
using TMPro;

public class EnemyShoot : MonoBehaviour
{
    public GameObject bulletPrefab;
    public Transform firePoint;
    public GameObject cam;

    private float nextFireTime;
    private float fireRate = 2f;
    private float bulletDamage = 1f;

    void Start()
    {
        cam =  GameObject.FindGameObjectWithTag("MainMenu");
    }

    void Update()
    {
        if(cam.GetComponent<CameraLogic>().isGameRunning()){
            if (Time.time > nextFireTime)
            {
                // A fireRate of 2 gives one shot every 0.5 seconds.
                nextFireTime = Time.time + 1f / fireRate; // Calculate next fire time based on fire rate
                ShootBullet();
            }
        }
    }

    void ShootBullet()
    {
        // Instantiate the bullet at the firePoint position and rotation
        GameObject bullet = Instantiate(bulletPrefab, firePoint.position, firePoint.rotation);
        // Translate works in the bullet's own space by default, so this moves it 1 unit along its
        // own forward from the fire point.
        bullet.transform.Translate(Vector3.forward);
        bullet.AddComponent<EnemyBulletLifetime>(); // Destroy bullet after its lifetime
    }

    public void setFireRate(float newFireRate){
        // This adds to the rate and does not replace it: 2 plus 1 gives 3 shots per second, about
        // one every 0.33 seconds.
        fireRate += newFireRate;
    }

    public void setBulletDamage(float newBulletDamage){
        // Also additive. The value is only stored here and read back through getBulletDamage.
        bulletDamage += newBulletDamage;
    }

    public float getBulletDamage(){
        return bulletDamage;
    }
}
