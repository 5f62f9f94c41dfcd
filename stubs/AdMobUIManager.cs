// A plain stand-in for the AdMob ad service, which cannot be reached here: no network; each call
// prints what it requests or shows.
using UnityEngine;

public class AdMobUIManager : MonoBehaviour
{
	public void RequestInterstitial() { Debug.Log("AdMob: interstitial requested"); }

	/// <summary>Shows the interstitial.</summary>
	public void OnGameOver1() { Debug.Log("AdMob: interstitial shown"); }

	/// <summary>Shows the second ad.</summary>
	public void OnGameOver2() { Debug.Log("AdMob: second ad shown"); }
}
