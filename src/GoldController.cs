/*
 * Bobs a pickup vertically just below its starting height and, when an object tagged Player enters
 * its trigger, destroys the pickup, plays its clip at a fixed point and adds ten to
 * GameController's shared score.
 */
using UnityEngine;
using System.Collections;

public class GoldController : MonoBehaviour 
{
	private float startPositionY;
	private float startPositionX;
	private float startPositionZ;

	public AudioClip soundName;
	public float speed = 0.002f;

	private bool isDown = true;

	void  Start (){
		startPositionY = transform.position.y;
		startPositionX = transform.position.x;
		startPositionZ = transform.position.z;
	}
	
	void  PlaySound(AudioClip soundName){
		if (!audio.isPlaying)
			AudioSource.PlayClipAtPoint(soundName,new Vector3(0,0,-10));
	}
	
	void  Update (){
		if (isDown)
			transform.Translate(Vector3.down * speed);
		else
			transform.Translate(Vector3.up * speed);

		// Flips direction at the start height and at 0.2 units below it, so the pickup keeps
		// moving within that band at speed units per frame.
		if (transform.position.y - startPositionY > 0) 
			isDown = true;
		if (transform.position.y - startPositionY < -0.2)
			isDown = false;
	}

	void OnTriggerEnter (Collider other){

		if (other.tag == "Player") {
			WaitForSomeTime ();
			StartCoroutine ("WaitForSomeTime");	
			GetDestroy ();
			PlaySound (soundName);

			GameController.num += 10;
		}
	}
	
	public void GetDestroy(){
		Destroy (gameObject);
	}

	IEnumerator WaitForSomeTime(){
		yield return new WaitForSeconds (0.3f);
	}
}
