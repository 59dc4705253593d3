/*
 * Gives a boss 1000 health. Each bullet collision subtracts the current bullet damage read from
 * the Shoot component on the "FirePoint" object, and the remaining health is shown on its
 * "Canvas/Health" label. The boss destroys itself once health reaches zero or less.
 */
using UnityEngine;
using TMPro;

public class BossEnemy : MonoBehaviour
{
    private float health = 1000f;
    private GameObject FirePoint;
    private TextMeshProUGUI Health;

    public void TakeDamage(float damage){
        health -= damage;
        Health.text = health.ToString();
        if(health <= 0){
            Die();
        }
    }

    private void Die(){
        Destroy(gameObject);
    }

    void OnCollisionEnter(Collision collision){
        if(collision.gameObject.tag == "Bullet"){
            // FirePoint is looked up in Start, so collisions are handled only after Start has run.
            Shoot shotScript = FirePoint.GetComponent<Shoot>();
            TakeDamage(shotScript.getBulletDamage());
        }
        if(collision.gameObject.tag == "Gun"){
            Debug.Log("Game Over");
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        FirePoint = GameObject.FindGameObjectWithTag("FirePoint");
        // This label must exist under this path. TakeDamage writes to it on every hit.
        Health = transform.Find("Canvas/Health").GetComponent<TextMeshProUGUI>();
        Health.text = health.ToString();

    }

    // Update is called once per frame
    void Update()
    {
    }
}
