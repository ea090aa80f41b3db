/*
 * Drives the menu scene: UI buttons call the public methods to swap MainPanel, LevelSelection and
 * Quitpanel, toggle sound, or start a level. Start syncs the sound icons to AudioListener.volume
 * and hides the lock images of levels whose PlayerPrefs key holds the expected value. Each level
 * button hides the selection panel, shows Loading, stores its number in the static LevelSelected
 * and loads scene index 2, where GamePlay reads it.
 */
using UnityEngine;
public class MainMenu : MonoBehaviour {
	public GameObject MainPanel;
	public GameObject LevelSelection;
	public GameObject Quitpanel;
	public GameObject Loading;
	public GameObject SOundOn;
	public GameObject SOundOff;
	/// <summary>
	/// Static so it outlives the scene load; GamePlay.Start reads it to pick the level root.
	/// </summary>
	public static int LevelSelected;
	public GameObject[] lockImages;


	// Use this for initialization
	void Start () {
		if(AudioListener.volume<=0){
			SOundOn.SetActive(false);
			SOundOff.SetActive(true);
			print("SoundOff");
		}else{
			SOundOn.SetActive(true);
			SOundOff.SetActive(false);
			print("SounedOn");
		}
			#region Unlocklevel
		// Key LevelN must equal N+1 to unlock: Level1 == 2 hides lockImages[0], the lock for level
		// two. An unset key reads 0 and keeps its lock, and lockImages needs at least seven
		// entries.
		if(PlayerPrefs.GetInt("Level1")==2)
		{
			lockImages[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level2")==3)
		{
			lockImages[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level3")==4)
		{
			lockImages[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level4")==5)
		{
			lockImages[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level5")==6)
		{
			lockImages[4].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level6")==7)
		{
			lockImages[5].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level7")==8)
		{
			lockImages[6].SetActive(false);
		}
		#endregion
	}
	void Update () {
		// Escape shows Quitpanel over whatever is open; No hides it again and reveals MainPanel.
		if(Input.GetKeyDown(KeyCode.Escape))	
		{
			Quitpanel.SetActive(true);
		}
		print("audiolisteneer volume: "+AudioListener.volume);
	}
	public void Play()
	{
		MainPanel.SetActive(false);
		LevelSelection.SetActive(true);
	}
	public void Back()
	{
		LevelSelection.SetActive(false);
		MainPanel.SetActive(true);
	}
	/// <summary>
	/// Mutes the listener: volume 0 is stored under "volu" and the SOundOff icon replaces SOundOn;
	/// SoundOff below restores volume 1.
	/// </summary>
	public void SoundOn()
	{
		AudioListener.volume=0;
		PlayerPrefs.SetInt("volu",0);
		SOundOn.SetActive(false);
		SOundOff.SetActive(true);
	}
	public void SoundOff()
	{
		AudioListener.volume=1;
		PlayerPrefs.SetInt("volu",1);
		SOundOff.SetActive(false);
		SOundOn.SetActive(true);
	}
	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	public void Yes()
	{
		Application.Quit();
	}
	public void No()
	{
		Quitpanel.SetActive(false);
		MainPanel.SetActive(true);
	}
	public void LevelOne()
	{
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		LevelSelected = 1;
		Application.LoadLevel (2);
	}
	public void LevelTwo()
	{
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		Application.LoadLevel (2);
		LevelSelected = 2;
	}
	public void LevelThree()
	{
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		Application.LoadLevel (2);
		LevelSelected = 3;
	}
	public void LevelFour()
	{
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		Application.LoadLevel (2);
		LevelSelected = 4;
	}
	public void LevelFive()
	{
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		Application.LoadLevel (2);
		LevelSelected = 5;
	}
	public void LevelSix()
	{
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		Application.LoadLevel (2);
		LevelSelected = 6;
	}
	public void LevelSeven()
	{
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		Application.LoadLevel (2);
		LevelSelected = 7;
	}
	public void LevelEight()
	{
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		Application.LoadLevel (2);
		LevelSelected = 8;
	}
}
