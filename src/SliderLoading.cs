using UnityEngine;
using UnityEngine.UI;

public class SliderLoading : MonoBehaviour {

	public Slider myslider;
	public Text myText;
	private int percentage;
	// Use this for initialization
	void Start () {
		Time.timeScale=1;
	}
	
	// Update is called once per frame
	void Update () {
		// Grows 0.64 per frame, so going from 0 to 100 takes 157 frames. The slider's maximum must
		// be at least 100.
		myslider.value = myslider.value + 0.64f	;
		percentage =(int) myslider.value;
		if (percentage >= 100) {
			Application.LoadLevel(1);
		}
	}
}
