/*
 * Counts myCoolTimer down by frame time, stops at zero, and writes it with two decimals to the
 * Text on this same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	public Text timerText;
	public float myCoolTimer =60;
	void Start () {
		timerText= GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {

		myCoolTimer-=Time.deltaTime;
		if(myCoolTimer<=0)
		{
			myCoolTimer = 0;
		}
		timerText.text = myCoolTimer.ToString ("f2");

	}
}
