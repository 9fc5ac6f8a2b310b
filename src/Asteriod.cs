/*
 * On any collision this object hides its intact "Original" child, flings each child rigidbody at
 * random, takes one life, and starts a timer after which Update reloads the intro scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Asteriod : MonoBehaviour
{
	public float startHitPlayer;
	public bool isHitPlayer;
	public float DurationHitPlayer = 3f;
	
	void Update()
	{
		// With the default 3 s, a hit at 10 s reloads on the first frame after 13 s; clearing the
		// flag first stops repeat loads.
		if (isHitPlayer && Time.time - startHitPlayer > DurationHitPlayer)
		{
			isHitPlayer = false;
			SceneManager.LoadScene("_Intro_Scene");
		}
	}


	void OnCollisionEnter(Collision Other)
	{
		//Hide original asteriod
		this.transform.FindChild("Original").gameObject.SetActive(false);

		//Get all children RB and apply velocity
		foreach (Rigidbody ChildRB in GetComponentsInChildren<Rigidbody>())
		{
			// Each axis speed falls in [-15, 15].
			var X = Random.value * 30 - 15;
			var Y = Random.value * 30 - 15;
			var Z = Random.value * 30 - 15;
			ChildRB.velocity = Vector3.right * X + Vector3.up * Y + Vector3.forward * Z;
		}
		GameController.S.minusNumberLives();

		startHitPlayer = Time.time;
		isHitPlayer = true;
    }
}
