/*
 * In-level HUD: each frame it copies lives, money, ore and the derived health from the
 * GameController singleton into four Text children that Start finds by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayInLevel : MonoBehaviour {

    public static DisplayInLevel S;

    public Text LivesText;

    public Text MoneyText;

    public Text OreText;

    public Text HealthText;

    void Awake()
    {
        // Each new instance overwrites S, so only the most recently woken HUD is reachable through
        // it.
        S = this;
    }

	// Use this for initialization
	void Start () {
        LivesText = transform.FindChild("LifeNum").GetComponent<Text>();

        MoneyText = transform.FindChild("Money").GetComponent<Text>();

        OreText = transform.FindChild("OreNum").GetComponent<Text>();

        HealthText = transform.FindChild("Health").GetComponent<Text>();

        
	}
	
	// Update is called once per frame
	void Update () {

        int numberofLives = GameController.S.numberLives;
        int money = GameController.S.money;
        int numberofOre = GameController.S.numberOre;
        // Health is computed fresh each frame from water, oil and energy.
        int health = GameController.S.calculateHealth();

        LivesText.text = numberofLives.ToString();
        MoneyText.text = money.ToString()+" $";
        OreText.text = numberofOre.ToString();
        HealthText.text = health.ToString();

	    
	}
}
