/*
 * When the player enters this trigger, the ship snaps to its position, is flagged landed and moves
 * slowly downward.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DestinationTrigger : MonoBehaviour {


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerController.S.transform.position = transform.position;
            PlayerController.S.land = true;
            PlayerController.S.rigid.velocity = Vector3.down;
        }
    }
}
