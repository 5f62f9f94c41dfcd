using UnityEngine;

[System.Serializable]
public partial class bord : MonoBehaviour {

	// 1 puts the object at the screen's bottom-left, 2 at its bottom-right.
	public int type;
	public Camera cam;

	// Use this for initialization
	public virtual void Start () {

        cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();

        // Type values other than 1 and 2 leave the position unchanged.
        if (type == 1)
        {
            // The z of 8 sets the distance in front of the camera, in world units.
            transform.position = cam.ScreenToWorldPoint(new Vector3(0, 0, 8));
        }
        else if (type == 2)
        {
            transform.position = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0, 8));
        }
	}
	
	public virtual void Main () {
	
	}
}
