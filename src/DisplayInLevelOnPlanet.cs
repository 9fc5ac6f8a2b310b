/*
 * On-planet HUD: like the in-level HUD it copies lives, money, ore and health from GameController
 * each frame, and it also shows the time left on the TimerOnPlanet singleton as a two-digit
 * minutes:seconds countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayInLevelOnPlanet : MonoBehaviour
{

    public static DisplayInLevelOnPlanet S;

    public Text LivesText;

    public Text MoneyText;

    public Text OreText;

    public Text HealthText;

    public Text TimeText;

    void Awake()
    {
        S = this;
    }

    // Use this for initialization
    void Start()
    {
        LivesText = transform.FindChild("LifeNum").GetComponent<Text>();

        MoneyText = transform.FindChild("Money").GetComponent<Text>();

        OreText = transform.FindChild("OreNum").GetComponent<Text>();

        HealthText = transform.FindChild("Health").GetComponent<Text>();

        TimeText = transform.FindChild("Timer").GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {

        int numberofLives = GameController.S.numberLives;
        int money = GameController.S.money;
        int numberofOre = GameController.S.numberOre;
        int health = GameController.S.calculateHealth();
        LivesText.text = numberofLives.ToString();
        MoneyText.text = money.ToString() + " $";
        OreText.text = numberofOre.ToString();
        HealthText.text = health.ToString();

        float duration = TimerOnPlanet.S.Duration;
        float currentpassedTime = Time.time - TimerOnPlanet.S.start;
        // The cast applies before the division; with a 30 s duration and 12.7 s elapsed, 17.3
        // truncates to 17, giving minutes 0, seconds 17 and the text "00:17".
        int minutes = (int)(duration - currentpassedTime)/60;
        int seconds = (int)(duration-currentpassedTime) - 60 * minutes;
        TimeText.text=minutes.ToString("D2") + ":" + seconds.ToString("D2");
    }
}
