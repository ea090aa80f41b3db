using UnityEngine;

public class gameplay : MonoBehaviour {
	public GameObject level_complete;
	public GameObject FutureLevels;
	public GameObject level_pause;

	// Use this for initialization
	void Start () {
		// timeScale persists across scene loads, and the pause, fail and complete screens leave it
		// at 0. It is reset here, and any ads left from those screens are hidden.
		Time.timeScale = 1;
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.DestroyNativealarge();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Complete") {
			level_complete.SetActive (true);
			Time.timeScale = 0;
		}

	
	}
	public void Restart()
	{
		// The load happens at the end of the frame, so the lines after it still run in this scene.
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1;
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.DestroyNativealarge();
	}
	public void Resume()
	{
		level_pause.SetActive(false);
		Time.timeScale = 1;
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.DestroyNativealarge();
	}
	/// <summary>
	/// Freezes time and shows ads. Resume undoes both.
	/// </summary>
	public void Pause()
	{
		level_pause.SetActive(true);
		Time.timeScale = 0;
		AdsManager.Instance.ShowBannerAtTop();
		AdsManager.Instance.ShownativeaddLarge();
		AdsManager.Instance.ShowHeyzappUnity();
	}
	public void Menu()
	{
		Application.LoadLevel (1);
		Time.timeScale = 1;
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.DestroyNativealarge();
	}
	public void Next()
	{
		// Advances the level number that levelselection reads in Start. After level 8, the last,
		// FutureLevels shows in this scene instead, and time stays as the complete screen left it.
		if(main_manu.levelNo<8)
		{
			main_manu.levelNo++;
			Application.LoadLevel(2);
			Time.timeScale = 1;
		}
		else
		{
			FutureLevels.SetActive(true);
		}
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.DestroyNativealarge();
	}
}
