using UnityEngine;

public class OilReward : MonoBehaviour {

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
            // Each pickup adds one unit of oil, which is worth 500 health in calculateHealth.
            GameController.S.addOil(1);
            Destroy(this.gameObject);
        }
    }
}
