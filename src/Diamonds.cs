using UnityEngine;

public class Diamonds : MonoBehaviour {

    public int value=100;

	// Use this for initialization
	void Start () {
	}

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Once the player enters, the value is added and the object is destroyed.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            GameController.S.addMoney(value);
            // Destroy waits for the end of the frame; inactive, it gets no Stay message before then.
            gameObject.SetActive(false);
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// The Stay handler also collects the reward if the player is already inside when the trigger
    /// becomes active.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            GameController.S.addMoney(value);
            gameObject.SetActive(false);
            Destroy(this.gameObject);
        }
    }
}
