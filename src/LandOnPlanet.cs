using UnityEngine;
using UnityEngine.SceneManagement;

public class LandOnPlanet : MonoBehaviour {



    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            GameController.S.fromPlanet = true;
            PlayerController.S.land = true;
            // Store the ship's position, because loadFromPlanet later pushes the ship back out from
            // the planet centre.
            GameController.S.setPosition(other.gameObject.transform.position);

            GameController.S.setPlanetPosition(gameObject.transform.position);
            SceneManager.LoadScene("_Landing");
        }
    }
}
