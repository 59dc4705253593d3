/*
 * Acts as a pickup that gains 0.05 fire rate for each bullet it catches, either by a short
 * sideways ray in Update or by a trigger hit. When the gun reaches it by either path, it passes
 * the accumulated total to the Shoot component on the "FirePoint" object once and destroys itself.
 */
using UnityEngine;
using TMPro;

public class AddFireRate : MonoBehaviour
{
    private float fireRateIncrease = 0.05f;
    private float fireRateTotalIncrease = 0f;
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
                // Destroy is deferred to the end of the frame. The flag keeps the ray path and the
                // trigger path from both applying the bonus in that frame.
                given = true;
                shotScript.setFireRate(fireRateTotalIncrease);
                Destroy(gameObject);
            }
            if (hit.collider.tag == "Bullet"){
                fireRateTotalIncrease += fireRateIncrease;
                updateFireRateText();
                Destroy(hit.collider.gameObject);
            }
        }
    }

    void OnTriggerEnter(Collider other){
        if (other.gameObject.tag == "Gun" && !given){
            Shoot shotScript = FirePoint.GetComponent<Shoot>();
            given = true;
            shotScript.setFireRate(fireRateTotalIncrease);
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "Bullet"){
            fireRateTotalIncrease += fireRateIncrease;
            updateFireRateText();
            // The bullet is deactivated at once so it can't be counted again before the deferred
            // Destroy runs.
            other.gameObject.SetActive(false);
            Destroy(other.gameObject);
        }
    }

    void updateFireRateText(){
        TextMeshProUGUI myText = transform.Find("Canvas/FireRateText").GetComponent<TextMeshProUGUI>();
        if (myText != null)
        {
            // This turns the accumulated 0.05 steps back into a step count for display, for
            // example 0.15 gives 3, truncated by the int cast.
            int rounded = (int) (fireRateTotalIncrease*100/5);
            myText.text = "<b>Fire Rate</b> + "+rounded.ToString();
        }
        else
        {
            Debug.LogError("FireRateText not found!");
        }
    }
}
