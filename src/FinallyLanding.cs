using UnityEngine;
using UnityEngine.SceneManagement;

public class FinallyLanding : MonoBehaviour {

    private float start;

    private float loadingDuration = 1f;

	// Use this for initialization
	void Awake () {
        // Awake records the scene start, so the switch happens loadingDuration seconds after this
        // scene loads.
        start = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	    if(Time.time- start>loadingDuration)
        {
            SceneManager.LoadScene("_Intro_Scene_OnPlanet");
        }

	}
}
