using UnityEngine;
using UnityEngine.SceneManagement;

public class ReloadFromWin : MonoBehaviour {
    // Update is called once per frame
    void Update()
    {
        // Holding key 1 restarts from the intro scene.
        if (Input.GetKey(KeyCode.Alpha1))
        {
            SceneManager.LoadScene("_Intro_Scene");
        }
    }
}
