/*
 * One second after a collider tagged "L" enters this trigger, a coroutine shows LevelCompletePanel
 * and requests ads.
 */
using UnityEngine;
using System.Collections;

public class LevelComp : MonoBehaviour {
	public GameObject LevelCompletePanel;
	private bool iscompAds;
	// Use this for initialization
	void Start () {
	iscompAds = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "L")
		{
			StartCoroutine (comp());
		}
	}
	IEnumerator comp()
	{
		print("Coroutine Started");
		yield return new WaitForSeconds (1);
		LevelCompletePanel.SetActive(true);
		// iscompAds limits the ads to the first completion; later triggers only reshow the panel.
		if(!iscompAds)
		{
			AdsManager.Instance.ShowBannerAtTop();
			AdsManager.Instance.ShownativeaddLarge();
			AdsManager.Instance.ShowUnityAddAndHeyzapp();
			iscompAds=true;
		}

	}
}
