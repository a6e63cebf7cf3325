/*
 * Hides this object at startup and shows it only between Play and Stop, with each Play deducting a
 * fixed cost from the health bar.
 */
using UnityEngine;

public class DeathBlowPlayer : MonoBehaviour {
    //画像
    private string imagePath;
    [SerializeField] private HealthController hpBar;
    [SerializeField] private int consumptionPoint = 0;
	// Use this for initialization
	void Start () {
        this.gameObject.SetActive(false);
	}
	
    //カットイン再生メソッド
    public void Play()
    {
        // Passing the negated cost subtracts it; the default of zero costs nothing.
        hpBar.AddHealth(-consumptionPoint);
        this.gameObject.SetActive(true);
        Debug.Log("必殺技発動");
    }

    public void Stop()
    {
        this.gameObject.SetActive(false);
    }
}
