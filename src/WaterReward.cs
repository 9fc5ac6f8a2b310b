using UnityEngine;

public class WaterReward : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Each pickup adds one unit of water, which is worth 125 health.
            GameController.S.addWater(1);
            // Destroy waits for the end of the frame; inactive, it gets no Stay message before then.
            gameObject.SetActive(false);
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// The Stay handler collects the water when the player is already overlapping it.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            GameController.S.addWater(1);
            gameObject.SetActive(false);
            Destroy(this.gameObject);
        }
    }
}
