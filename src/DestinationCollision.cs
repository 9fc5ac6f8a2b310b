/*
 * When the player collides with this object, the ship is stopped and flagged landed, and the win
 * scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DestinationCollision : MonoBehaviour {

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerController.S.rigid.velocity = Vector3.zero;
            PlayerController.S.land = true;
            SceneManager.LoadScene("_Temp_Win");
        }
    }
}
