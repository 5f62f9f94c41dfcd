/*
 * Spawns effectToPlay at effectPos with no rotation 0.4 seconds after this object's collider is
 * clicked.
 */
using UnityEngine;
using System.Collections;

public class Button : MonoBehaviour 
{
	public Transform  effectToPlay; 
	public Vector3  effectPos; 
	
	void  OnMouseDown(){
		StartCoroutine(PlayEffect()); 
	}
	
	IEnumerator PlayEffect(){ 
		yield return new WaitForSeconds (0.4f);
		Instantiate(effectToPlay,effectPos,Quaternion.identity);
	}
}
