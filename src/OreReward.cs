using UnityEngine;

public class OreReward : MonoBehaviour {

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
            // Each pickup adds one ore.
            GameController.S.addNumberOre();
            // Destroy waits for the end of the frame; inactive, it gets no Stay message before then.
            gameObject.SetActive(false);
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// The Stay handler catches a player who is already overlapping the reward.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            GameController.S.addNumberOre();
            gameObject.SetActive(false);
            Destroy(this.gameObject);
        }
    }
}
