using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSpace : MonoBehaviour {

    private float start;

    private float loadingDuration = 1f;

    // Use this for initialization
    void Awake()
    {
        // The space scene loads one second after this loading scene starts.
        start = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.time - start > loadingDuration)
        {
            SceneManager.LoadScene("_Intro_Scene");
        }

    }
}
