/*
 * On scene start, activates one of eight level objects chosen by the static main_manu.levelNo and
 * hides the rest. gameplay.Next raises levelNo, up to 8, before it loads scene index 2.
 */
using UnityEngine;

public class levelselection : MonoBehaviour {

	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
	public GameObject Level5;
	public GameObject Level6;
	public GameObject Level7;
	public GameObject Level8;

	// Use this for initialization
	void Start () {
		print("level no: "+main_manu.levelNo);
		LevelSelection ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void LevelSelection()
	{
		// All eight go off first, so a levelNo outside 1..8 leaves none shown. The separate checks
		// below can match at most once; for example, levelNo 5 turns on only Level5.
		Level1.SetActive (false);
		Level2.SetActive (false);
		Level3.SetActive (false);
		Level4.SetActive (false);
		Level5.SetActive (false);
		Level6.SetActive (false);
		Level7.SetActive (false);
		Level8.SetActive (false);
	
		if (main_manu.levelNo == 1)
						{
								Level1.SetActive(true);
								Debug.Log ("Level-1");
						}

						if (main_manu.levelNo == 2) {
								Level2.SetActive (true);
			Debug.Log ("Level-2");
						}
						if (main_manu.levelNo == 3) {
								Level3.SetActive (true);
			Debug.Log ("Level-3");
						}
						if (main_manu.levelNo == 4) {
								Level4.SetActive (true);
			Debug.Log ("Level-4");
						}
						if (main_manu.levelNo == 5) {
								Level5.SetActive (true);
			Debug.Log ("Level-5");
						}
						if (main_manu.levelNo == 6) {
								Level6.SetActive (true);
			Debug.Log ("Level-6");
						}
						if (main_manu.levelNo == 7) {
								Level7.SetActive (true);
			Debug.Log ("Level-7");
						}
						if (main_manu.levelNo == 8) {
								Level8.SetActive (true);
			Debug.Log ("Level-8");
						}
				
	}
}
