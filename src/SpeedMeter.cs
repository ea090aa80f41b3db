using UnityEngine;
using UnityEngine.UI;

public class SpeedMeter : MonoBehaviour {
	public Text mytext;
	public GameObject Truck;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the truck's speed rounded to a whole number. Truck must carry an
		// RCCCarControllerV2.
		mytext.text=Truck.GetComponent<RCCCarControllerV2>().speed.ToString("0");
	}
}
