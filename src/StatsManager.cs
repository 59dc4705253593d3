/*
 * Formats three stat labels, with colon prefixes and a dollar sign for money. Each method rewrites
 * only its own label and keeps no state.
 */
using UnityEngine;
using TMPro;

public class StatsManager : MonoBehaviour
{
    public TextMeshProUGUI shootingSpeedText;
    public TextMeshProUGUI damageText;
    public TextMeshProUGUI moneyText;

    public void UpdateShootingSpeed(float speed)
    {
        shootingSpeedText.text = "Shooting Speed: " + speed;
    }

    public void UpdateDamage(int damage)
    {
        damageText.text = "Damage: " + damage;
    }

    public void UpdateMoney(int money)
    {
        moneyText.text = "Money: $" + money;
    }
}
