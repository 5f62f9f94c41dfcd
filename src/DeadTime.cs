using UnityEngine;

[System.Serializable]
public partial class DeadTime : MonoBehaviour {

	// Seconds until the object is removed; set where it is made.
	public float deadTime;

	// Use this for initialization
	public virtual void Awake ()
	{
		// Removal is scheduled once, deadTime seconds after Awake.
		Destroy (gameObject, deadTime);
	}
	
	public virtual void Main () {
	
	}
}
