/*
 * The "_Loading" scene loads as soon as the player enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LaunchBack : MonoBehaviour {
    
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            SceneManager.LoadScene("_Loading");
        }
    }
}
