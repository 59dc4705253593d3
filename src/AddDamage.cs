/*
 * Acts as a pickup that grows by 1 damage for each bullet it catches, either by a short sideways
 * ray in Update or by a trigger hit. When the gun reaches it by either path, it hands the
 * accumulated total to the Shoot component on the "FirePoint" object once and destroys itself.
 */
using UnityEngine;
using TMPro;

public class AddDamage : MonoBehaviour
{
    private float damageIncrease = 1f;
    private float damageTotalIncrease = 0f;
    private float raycastLength = 1f;
    private GameObject FirePoint;
    private bool given = false;
    // Start is called before the first frame update
    void Start()
    {
        FirePoint = GameObject.FindGameObjectWithTag("FirePoint");
    }

    // Update is called once per frame
    void Update()
    {
        // Cast a ray in the forward direction
        RaycastHit hit;
        // The ray points along -forward turned 90 degrees about the y axis and reaches 1 unit.
        Vector3 rayDirection = Quaternion.Euler(0, 90, 0) * -transform.forward;
        Debug.DrawRay(transform.position,rayDirection * raycastLength, Color.red); // Visualize the ray

        // Check if the ray hits an object
        if (Physics.Raycast(transform.position, rayDirection, out hit, raycastLength))
        {
            // If the object hit has a specific tag, destroy it
            if (hit.collider.tag == "Gun" && !given)
            {
                Shoot shotScript = FirePoint.GetComponent<Shoot>();
                // Destroy takes effect only at the end of the frame. The flag stops the ray path
                // and the trigger path from both handing over the bonus within that frame.
                given = true;
                // The whole running total is passed, for example 3 after three bullets.
                shotScript.setBulletDamage(damageTotalIncrease);
                Destroy(gameObject);
            }
            if (hit.collider.tag == "Bullet"){
                damageTotalIncrease += damageIncrease;
                updateDamageText();
                Destroy(hit.collider.gameObject);
            }
        }
    }

    void OnTriggerEnter(Collider other){
        if (other.gameObject.tag == "Gun" && !given){
            Shoot shotScript = FirePoint.GetComponent<Shoot>();
            given = true;
            shotScript.setBulletDamage(damageTotalIncrease);
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "Bullet"){
            damageTotalIncrease += damageIncrease;
            updateDamageText();
            // The bullet is deactivated at once so that it can't register again before the
            // deferred Destroy runs.
            other.gameObject.SetActive(false);
            Destroy(other.gameObject);
        }
    }

    void updateDamageText(){
        TextMeshProUGUI myText = transform.Find("Canvas/BulletDamageText").GetComponent<TextMeshProUGUI>();
        if (myText != null)
        {
            // The cast truncates the float total for display.
            int rounded = (int) damageTotalIncrease;
            myText.text = "<b>Damage</b> + "+rounded.ToString();
        }
        else
        {
            Debug.LogError("damageText not found!");
        }
    }
}
