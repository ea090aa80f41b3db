using UnityEngine;

public class gameover : MonoBehaviour {
	public GameObject level_fail;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Leaves time frozen. Restart or Menu in gameplay set timeScale back to 1.
	/// </summary>
	public void fail()
	{
		level_fail.SetActive(true);
		Time.timeScale = 0;

	}
}
