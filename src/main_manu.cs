/*
 * Drives the main menu. After a two-second delay it reveals the menu, toggles global audio mute
 * with a matching button sprite, opens and closes a quit dialog on Escape, and moves from menu to
 * level selection to a level. Each level button loads the scene at build index 2 and stores its
 * choice in the static levelNo. Ad calls go with the play button and the quit dialog.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class main_manu : MonoBehaviour {

	//menu
	public GameObject menu;
	public GameObject loading;
	//sound
	public Sprite[] sound_img;
	public GameObject sound_btn;
	/// <summary>
	/// Tracks whether Sound() last muted; it starts false unless Start finds the volume at exactly
	/// 0.
	/// </summary>
	bool muted;
	//selection
	public GameObject selection;
	//quit
	public  bool quitbool;
	public  GameObject quitshow;
	//selection
	public static int levelNo;
	
	void Start ()
	{
		// Only an exact 0 or 1 updates the button.
		if(AudioListener.volume == 0) { 
			sound_btn.GetComponent<Image>().sprite = sound_img[1];
			muted = true;
		}
		if(AudioListener.volume == 1) { 
			sound_btn.GetComponent<Image>().sprite = sound_img[0];
		}
		// WaitForSeconds counts scaled time, so resetting timeScale here keeps my_loading from
		// stalling if the time scale was left at 0.
		Time.timeScale = 1;
		StartCoroutine (my_loading());
		AdsManager.Instance.ShowBannerAtTop ();
	}

	void Update ()
	{
		//quit
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			// Opening the dialog shows ads; closing it destroys the large native ad, the same
			// cleanup quitno does.
			if(quitshow.activeInHierarchy == false) {
				quitshow.SetActive(true);
				AdsManager.Instance.ShowUnityAddAndHeyzapp();
				AdsManager.Instance.ShownativeaddLarge();
			}
			else {
				quitshow.SetActive(false);
				AdsManager.Instance.DestroyNativealarge();
			}
		}

		//level
		if(PlayerPrefs.GetInt ("levels") >= 8)
		{
			// GetInt returns 0 for a missing key, so the second selection child stays as the scene
			// set it until the saved value reaches 8.
			selection.transform.GetChild(1).GetComponent<Button>().interactable = true;
		}
	}
	//quit
	public void quityes()
	{
		Application.Quit ();
	}
	public void quitno()
	{
		quitshow.SetActive (false);
		AdsManager.Instance.DestroyNativealarge();
	}
	//loading
	IEnumerator my_loading()
	{
		yield return new WaitForSeconds(2);
		menu.SetActive(true);
	}
	//sound
	public void Sound()
	{
		// Sprite 1 marks muted and sprite 0 unmuted, as in Start.
		if(muted == false)
		{
			sound_btn.GetComponent<Image>().sprite = sound_img[1];
			AudioListener.volume = 0;
			muted = true;
		}
		else
		{
			sound_btn.GetComponent<Image>().sprite = sound_img[0];
			AudioListener.volume = 1;
			muted = false;
		}
	}
	//more games
	public void more()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	//play
	public void play()
	{
		menu.SetActive(false);
		selection.SetActive(true);
		AdsManager.Instance.ShowInterstitial();
	}

	//selection
	public void back()
	{
		selection.SetActive(false);
		menu.SetActive(true);
	}

	public void level_1()
	{
		loading.SetActive(true);
		selection.SetActive(false);
		Application.LoadLevel(2);
		// levelNo is static, so it outlives the scene change and code in the loaded scene can read
		// which level was picked.
		levelNo = 1;
	}
	public void level_2()
	{
		loading.SetActive(true);
		selection.SetActive(false);
		Application.LoadLevel(2);
		levelNo = 2;
	}
	public void level_3()
	{
		loading.SetActive(true);
		selection.SetActive(false);
		Application.LoadLevel(2);
		levelNo = 3;
	}
	public void level_4()
	{
		loading.SetActive(true);
		selection.SetActive(false);
		Application.LoadLevel(2);
		levelNo = 4;
	}
	public void level_5()
	{
		loading.SetActive(true);
		selection.SetActive(false);
		Application.LoadLevel(2);
		levelNo = 5;
	}
	public void level_6()
	{
		loading.SetActive(true);
		selection.SetActive(false);
		Application.LoadLevel(2);
		levelNo = 6;
	}
	public void level_7()
	{
		loading.SetActive(true);
		selection.SetActive(false);
		Application.LoadLevel(2);
		levelNo = 7;
	}
	public void level_8()
	{
		loading.SetActive(true);
		selection.SetActive(false);
		Application.LoadLevel(2);
		levelNo = 8;
	}
}
