using UnityEngine;
using UnityEngine.UI;

public class Timer6 : MonoBehaviour {
	public Text Timertext;
	
	private float StartTime;
	public GameObject levelfail;
	private bool isFail;
	void Start () {
		isFail = false;
		// Level time limit is 95 seconds.
		StartTime = 95f;
	}
	
	// Update is called once per frame
	void Update () {
		StartTime = StartTime - Time.deltaTime ;
		// 95 seconds shows as 1:35 and 61.2 as 1:01, because the int casts truncate the minutes and the seconds.
		string	minutes = ((int)StartTime / 60).ToString ();
		string	seconds = ((int)StartTime % 60).ToString ("00");
		Timertext.text =  minutes+":"+seconds;
		// isFail makes the fail panel, time freeze and ad calls happen only once.
		if (StartTime < 0 && !isFail) {
			isFail = true;
			levelfail.SetActive(true);
			Time.timeScale = 0;
			AdsManager.Instance.ShowBannerAtTop();
			AdsManager.Instance.ShownativeaddLarge();
			AdsManager.Instance.ShowUnityAddAndHeyzapp();
		}
	}
}
