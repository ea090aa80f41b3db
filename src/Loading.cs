using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	public GameObject loading_panal;
	// Use this for initialization
	void Start () {
		StartCoroutine (loading1 ());
	}

	// Update is called once per frame
	void Update () {
	}
	public void loading()
	{
		loading_panal.SetActive(true);
	}
	/// <summary>
	/// Waits one second of scaled time, so it stalls while Time.timeScale is 0. Then it loads build
	/// index 1.
	/// </summary>
	IEnumerator loading1()
	{
		yield return new WaitForSeconds(1);
		Application.LoadLevel(1);
	}
}
