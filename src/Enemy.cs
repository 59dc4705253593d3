/*
 * Gives an enemy 10 health and a "Canvas/Health" label. Bullet collisions subtract the current
 * damage from the Shoot component on the "FirePoint" object. Death drops a gold prefab, and
 * touching a "Finish" object removes the enemy.
 */
using UnityEngine;
using TMPro;

public class Enemy : MonoBehaviour
{
    private float health = 10f;
    private GameObject FirePoint;
    public TextMeshProUGUI Health;
    public GameObject gold;

    public void TakeDamage(float damage){
        health -= damage;
        Health.text = health.ToString();
        // Die runs only on the hit that crosses zero. Health 3 with damage 5 gives -2, and 3 > 0,
        // so it dies. A later hit from -2 fails the second test.
        if(health <= 0 && health + damage > 0){
            Die();
        }
    }

    private void Die(){
        Destroy(gameObject);
        // Destroy is deferred to the end of the frame, so the position can still be read for the
        // gold.
        Vector3 goldPos = new Vector3(transform.position.x, transform.position.y + 0.33f, transform.position.z);
        Instantiate(gold, goldPos, Quaternion.Euler(0, 270, 0));
    }

    void OnCollisionEnter(Collision collision){
        if(collision.gameObject.tag == "Bullet"){
            Shoot shotScript = FirePoint.GetComponent<Shoot>();
            TakeDamage(shotScript.getBulletDamage());
        }
        if(collision.gameObject.tag == "Gun"){
            Debug.Log("Game Over");
        }
        if(collision.gameObject.tag == "Finish"){
            Destroy(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        FirePoint = GameObject.FindGameObjectWithTag("FirePoint");
        Health = transform.Find("Canvas/Health").GetComponent<TextMeshProUGUI>();
        Health.text = health.ToString();

    }

    // Update is called once per frame
    void Update()
    {
    }
}
