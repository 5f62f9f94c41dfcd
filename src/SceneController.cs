/*
 * Acts as a level exit. When a collider tagged "Player" enters the trigger and GameController.num
 * is exactly 200, it loads the next scene index. Below 200, OnGUI shows a notice box until a
 * coroutine clears isCollider four seconds later.
 */
using System.Collections;

public class SceneController : UnityEngine.MonoBehaviour
{
	private bool isCollider;

	public UnityEngine.AudioClip soundName;

	public UnityEngine.GUIStyle mystyle;

	private void Start()
	{
		this.isCollider = false;
	}

	private void PlaySound(UnityEngine.AudioClip soundName)
	{
		if (!base.audio.isPlaying)
		{
			UnityEngine.AudioSource.PlayClipAtPoint(soundName, new UnityEngine.Vector3(0f, 0f, -10f));
		}
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "Player")
		{
			this.isCollider = true;
			if (GameController.num == 200)
			{
				int loadedLevel = UnityEngine.Application.loadedLevel;
				// Indices 0, 1 and 2 advance by one, and index 3 wraps back to 0. Any higher index
				// loads nothing.
				if (loadedLevel <= 2)
				{
					UnityEngine.Application.LoadLevel(loadedLevel + 1);
				}
				if (loadedLevel == 3)
				{
					UnityEngine.Application.LoadLevel(0);
				}
			}
		}
	}

	private void OnGUI()
	{
		// OnGUI can run several times per frame, so each call while the box shows starts another
		// coroutine.
		if (GameController.num < 200 && this.isCollider)
		{
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 2f - 180f, UnityEngine.Screen.height / 2f - 30f, 360f, 60f), "BEFORE INTO THE NEXT SCENE YOU MUST GET ALL OF THE GOLDS", this.mystyle);
			this.WaitForSomeTimes();
			base.StartCoroutine("WaitForSomeTimes");
		}
	}

	private System.Collections.IEnumerator WaitForSomeTimes()
	{
		yield return new UnityEngine.WaitForSeconds(4f);
		this.isCollider = false;
		yield break;
	}
}
