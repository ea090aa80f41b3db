// Stand-in for the game's ad manager, which fronts outside ad services that are not rebuilt here. It
// shows no ad: each call writes one log line naming it, so a run shows which ads the game asks for and when.
using System.Runtime.CompilerServices;
using UnityEngine;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager ();

	void Ask ([CallerMemberName] string ad = "") { Debug.Log ("AdsManager: " + ad); }

	public void ShowBannerAtTop () { Ask (); }
	public void HideBanner () { Ask (); }
	public void ShowInterstitial () { Ask (); }
	public void ShownativeaddLarge () { Ask (); }
	public void DestroyNativealarge () { Ask (); }
	public void ShowUnityAddAndHeyzapp () { Ask (); }
	public void ShowHeyzappUnity () { Ask (); }
}
