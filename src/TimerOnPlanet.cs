using UnityEngine;
using UnityEngine.SceneManagement;

public class TimerOnPlanet : MonoBehaviour {

    public float start;

    public float Duration = 30f;

    public static TimerOnPlanet S;

	// Use this for initialization
	void Awake () {
        S = this;
        // The visit timer starts in Awake, and DisplayInLevelOnPlanet reads start and Duration
        // from S.
        start = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	    if(Time.time - start > Duration)
        {
            SceneManager.LoadScene("_Loading");
        }
	}
}
