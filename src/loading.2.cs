using UnityEngine;
using UnityEngine.UI;
public class loading : MonoBehaviour {

	public Slider myslider;
	public Text myText;
	private int percentage;
	// Use this for initialization
	void Start () {
		Time.timeScale=1;
	}
	
	// Update is called once per frame
	void Update () {
		// Grows 0.16 per frame, not per second, so going from 0 to 100 takes 625 frames. The
		// slider's maximum must be at least 100 or the load never starts.
		myslider.value = myslider.value + 0.16f;
		percentage =(int) myslider.value;
		if (percentage >= 100) {
			Application.LoadLevel(1);
		}
		myText.text = percentage.ToString() + "%";
	}
}
