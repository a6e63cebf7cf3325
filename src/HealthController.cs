using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The death blow gauge; its bar image shows the share of the maximum.
/// </summary>
public class HealthController : MonoBehaviour
{
    [SerializeField] private Image bar;
    [SerializeField] private int maxHealth = 100;
    [SerializeField] private int health = 100;

    public void AddHealth(int point)
    {
        health += point;
        bar.fillAmount = (float)health / maxHealth;
    }
}
