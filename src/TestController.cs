/*
 * Looks up the AdMobUIManager object once and draws two buttons that call its OnGameOver1 and
 * OnGameOver2.
 */
using UnityEngine;

public class TestController : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject adMobUI;
	private AdMobUIManager adMobUIManager;
	private void Start()
	{
		this.adMobUI = UnityEngine.GameObject.Find("AdMobUIManager");
		// If no object has that name, Find returns null and this call throws.
		this.adMobUIManager = adMobUI.GetComponent<AdMobUIManager>();
	}

	private void Update()
	{
	}

	private void OnGUI()
	{
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2f - 100f, 150f, 200f, 80f), "Click"))
		{
			this.adMobUIManager.OnGameOver1();
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2f - 100f, 240f, 200f, 80f), "Click1"))
		{
			this.adMobUIManager.OnGameOver2();
		}
	}
}
