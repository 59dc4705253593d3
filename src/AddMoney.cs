using UnityEngine;
using TMPro;

public class AddMoney : MonoBehaviour
{
    private float moneyIncrease = 10f;
    private float raycastLength = 1f;
    private GameObject FirePoint;
    private bool given = false;
    public GameObject gameManager;
    public TextMeshProUGUI IncomeLevelText;

    // Start is called before the first frame update
    void Start()
    {
        FirePoint = GameObject.FindGameObjectWithTag("FirePoint");
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
        moneyIncrease = gameManager.GetComponent<GameManager>().GetIncomeLevel()*10;
        Debug.Log("Money Increase: " + moneyIncrease.ToString());
    }

    // Update is called once per frame
    void Update()
    {
        // Cast a ray in the forward direction
        RaycastHit hit;
        Vector3 rayDirection = Quaternion.Euler(0, 90, 0) * -transform.forward;
        Debug.DrawRay(transform.position,rayDirection * raycastLength, Color.red); // Visualize the ray

        // Check if the ray hits an object
        if (Physics.Raycast(transform.position, rayDirection, out hit, raycastLength))
        {
            // If the object hit has a specific tag, destroy it
            if (hit.collider.tag == "Gun" && !given)
            {
                Debug.Log("Hit Gun");
                Shoot shotScript = FirePoint.GetComponent<Shoot>();
                given = true;
                shotScript.setMoney(moneyIncrease);
                Destroy(gameObject);
            }
            
        }
    }
    //make a set method for moneyIncrease
    public void setMoneyIncrease(float money){
        Debug.Log("Money Increase");
        moneyIncrease += money;
        Debug.Log("Money Increase: " + moneyIncrease.ToString());
        gameManager.GetComponent<GameManager>().SetIncomeLevel();
        IncomeLevelText.text = "Level " + gameManager.GetComponent<GameManager>().GetIncomeLevel().ToString();
    }

    void OnTriggerEnter(Collider other){
        if (other.gameObject.tag == "Gun" && !given){
            Debug.Log("Trigger");
            Shoot shotScript = FirePoint.GetComponent<Shoot>();
            given = true;
            shotScript.setMoney(moneyIncrease);
            Destroy(gameObject);
        }
    }

}
