/*
 * Draws the shared score and a pause button; pausing opens a centred 300 by 300 window whose two
 * buttons both call the ad manager's game-over method, then two seconds later either close the
 * window or quit the application. Start resets the score and requests an interstitial from the
 * AdMobUIManager object found in the scene.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour 
{
	private GameObject goldObj;
	/// <summary>
	/// Static so other scripts, such as the gold pickup, can add to it without a reference; Start
	/// sets it back to zero.
	/// </summary>
	public static int num = 0;

	public GUIStyle myStyle;
	public GUIStyle prologueStyle;
	public GUIStyle pauseBtn;
	public GUIStyle windowBtn1;
	public GUIStyle windowBtn2;
	protected bool isOpenWindow = false;
	public Texture windowTitle;
	private bool isPrologue = true;

	//AdMobUIManager
	private GameObject adMobUI;
	private AdMobUIManager adMobUIManager;

	void  Start (){
		num = 0;
		isOpenWindow = false;	
		isPrologue = true;
		
		adMobUI = GameObject.Find ("AdMobUIManager");
		adMobUIManager = adMobUI.GetComponent<AdMobUIManager>();
		adMobUIManager.RequestInterstitial ();
	}
	
	void  Update (){
	    
	}
	
	void  OnGUI (){
		
		GUI.Label (new Rect (10, 10,500,50),num.ToString (),myStyle); 

		if(GUI.Button(new Rect(Screen.width - 60,0,60,60), string.Empty, pauseBtn)){
			isOpenWindow = true;
		}
		
		if (isOpenWindow) {
			GUILayout.Window(0,CommonHelper.GetCenterRect(300,300),WindowFunc,windowTitle);
		}
		
	}
	
	void  WindowFunc(int WinId){
	
		if (GUILayout.Button(string.Empty,windowBtn1)) {
			adMobUIManager.OnGameOver1 ();
			WaitForAdShow1 ();
			StartCoroutine("WaitForAdShow1");
		}
		if (GUILayout.Button(string.Empty,windowBtn2)) {
			adMobUIManager.OnGameOver1 ();
			WaitForAdShow2 ();
			StartCoroutine("WaitForAdShow2");
		}
	}
	
	IEnumerator WaitForSomeTimes2(){
		yield return new WaitForSeconds(5);
		isPrologue = false;
	}

	IEnumerator WaitForAdShow1(){
		yield return new WaitForSeconds(2);
		isOpenWindow = false;
	}
	
	IEnumerator WaitForAdShow2(){
		yield return new WaitForSeconds(2);
		Application.Quit ();
	}
}
