/*
 * Follows the player from behind: it averages about half a second of the player's horizontal
 * velocity and sits opposite that heading, at the starting distance, lifted by CAMERAUP and
 * looking at the player.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{

	private const float CAMERAUP = 4f;
	// Use this for initialization
	public Vector3 differenceToPlayer;
	private Vector3[] historyData;

	private int num;

	private Vector3 velHist;
	void Start ()
	{
		differenceToPlayer = gameObject.transform.position - PlayerController.S.gameObject.transform.position;
		// The window size comes from the first frame's delta time; at 0.02 s per frame that is 25
		// samples, and Max keeps it at least 1.
		num = Mathf.Max(1, (int)(0.5f/Time.deltaTime));
		historyData = new Vector3[num];
		for (int i = 0; i < num; i++)
		{
			historyData[i] = Vector3.zero;
		}
	}



	
	// Update is called once per frame
	void LateUpdate ()
	{
		
		Vector3 velocity = PlayerController.S.rigid.velocity;
		for (int i = 0; i < num-1; i++)
		{
			historyData[i] = historyData[i + 1];
		}
		historyData [num - 1] = new Vector3(velocity.x, 0, velocity.z);

		velHist = Vector3.zero;
		for (int i = 0; i < num; i++)
		{
			velHist += historyData[i];
		}
		if (velHist != Vector3.zero)
		{
			velHist /= num;
		}
		if (velHist != Vector3.zero)
		{
			Vector3 direction = velHist /velHist.magnitude;
			transform.position = PlayerController.S.gameObject.transform.position - (direction*differenceToPlayer.magnitude) +CAMERAUP * Vector3.up;
	

			transform.LookAt(PlayerController.S.gameObject.transform.position);
			
		}
		else
		{
			// With no averaged motion the camera keeps its starting offset and its current
			// rotation.
			transform.position = PlayerController.S.gameObject.transform.position  + differenceToPlayer;

		}
	}
}
