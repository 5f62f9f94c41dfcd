/*
 * Shows a centred warning label for about five seconds: while the flag is set, each OnGUI pass
 * starts a coroutine, and the first one to finish clears it.
 */
using UnityEngine;
using System.Collections;

public class GameControllerLevel4 : MonoBehaviour 
{
	private bool isPrologue = true;
	public GUIStyle prologueStyle;
	
	void  Start (){
		isPrologue = true;
	}
	
	void  OnGUI (){
		if (isPrologue) {
			GUI.Label (new Rect(Screen.width/2 - 180, Screen.height/2 - 30 , 360, 60), "Be carefully monster that moved it has become more aggressive", prologueStyle);
			WaitForSomeTimes2 ();
			StartCoroutine("WaitForSomeTimes2");
		}
		
	}
	
	IEnumerator WaitForSomeTimes2(){
		yield return new WaitForSeconds(5);
		isPrologue = false;
	}
}
