using UnityEngine;

public class LevelComplte : MonoBehaviour {
	public GameObject truck;
	public GameObject compltPanel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Runs on every collision, whatever the tag: it freezes time and shows compltPanel.
	/// </summary>
	public void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag=="hit") {
		}
		Time.timeScale = 0;
		compltPanel.SetActive(true);
		Debug.Log("YouWinnn");
	}
}
