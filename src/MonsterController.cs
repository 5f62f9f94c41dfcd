/*
 * Moves the monster sideways by speed each frame and, when an object tagged Player enters its
 * trigger, pushes the scene object named demon one unit left; if demon is then at y of -12 or
 * above, it plays a clip and, two seconds later, places demon at a fixed position.
 */
using UnityEngine;
using System.Collections;

public class MonsterController : MonoBehaviour 
{
	private float startPositionX;
	private GameObject demonObj;

	public AudioClip soundName;

	private bool isRight = true;

	private float speed = 0.02f;

	void  Start (){
		startPositionX = transform.position.x;
		demonObj = GameObject.Find ("demon");
	}
	
	void  PlaySound(AudioClip soundName){
		if (!audio.isPlaying)
			AudioSource.PlayClipAtPoint(soundName,new Vector3(0,0,-10));
	}
	
	void  Update (){
		if (isRight)
			transform.Translate(Vector3.right * speed);
		else
			transform.Translate(Vector3.left * speed);
		
		if (transform.position.x >= 1.3) 
			isRight = true;
		
		if (transform.position.x <= -1.3)
			isRight = false;
	}
	
	void OnTriggerEnter (Collider other){
		if (other.tag == "Player") {
			demonObj.transform.Translate(Vector3.left * 1);
			if (demonObj.transform.position.y >= -12) {
				PlaySound (soundName);
				WaitForSomeTimes ();
				StartCoroutine ("WaitForSomeTimes");
			}
		}
	}
	
	IEnumerator WaitForSomeTimes(){
		yield return new WaitForSeconds(2);		
		demonObj.transform.position = new Vector3(-3.7f, -0.934f, -2f);
	}
}
