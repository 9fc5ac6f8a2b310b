/*
 * A minimap camera that follows the sibling "PositionPlayer" marker on X and Z and keeps its own
 * height.
 */
using UnityEngine;

public class MinimapCameraController : MonoBehaviour {

    public Vector3 differenceToPlayer;

    // Use this for initialization
    void Start () {
        differenceToPlayer = gameObject.transform.position - PlayerController.S.gameObject.transform.position;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        Vector3 position = transform.position;
        // The offset is measured from the ship at Start, but it is applied to the marker, whose X
        // and Z PlayerController keeps equal to the ship's.
        Vector3 playerPosition = PlayerController.S.gameObject.transform.parent.FindChild("PositionPlayer").gameObject.transform.position;
        float currentY = position.y;


        position = new Vector3(playerPosition.x + differenceToPlayer.x, currentY, playerPosition.z+differenceToPlayer.z);
        transform.position = position;

    }
}
