/*
 * Moves this object back and forth along its local x axis. When a collider tagged "Player" enters
 * its trigger, it shoves the object named "demon" one unit, plays the clip and, two seconds later,
 * puts that object at a fixed position.
 */
using System.Collections;

public class MonsterController2 : UnityEngine.MonoBehaviour
{
	private float startPositionX;

	private UnityEngine.GameObject demonObj;

	private bool isRight = true;

	private float speed = 0.02f;

	public UnityEngine.AudioClip soundName;

	private void Start()
	{
		this.startPositionX = base.transform.position.x;
		this.demonObj = UnityEngine.GameObject.Find("demon");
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
		if (this.isRight)
		{
			base.transform.Translate(UnityEngine.Vector3.left * this.speed);
		}
		else
		{
			base.transform.Translate(UnityEngine.Vector3.right * this.speed);
		}
		// Translate uses the object's local axes, so the world direction of each step depends on
		// its rotation. The flag flips by world x, at 2.2 and 4.4, with a step of 0.02 per frame.
		if (base.transform.position.x <= 2.2)
		{
			this.isRight = true;
		}
		if (base.transform.position.x >= 4.4)
		{
			this.isRight = false;
		}
	}

	private void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "Player")
		{
			this.demonObj.transform.Translate(UnityEngine.Vector3.left * 1f);
			if (this.demonObj.transform.position.y >= -12f)
			{
				this.PlaySound(this.soundName);
				this.WaitForSomeTimes();
				// The started coroutine runs on its own, so each qualifying trigger entry
				// schedules a separate reset.
				base.StartCoroutine("WaitForSomeTimes");
			}
		}
	}

	private IEnumerator WaitForSomeTimes()
	{
		yield return new UnityEngine.WaitForSeconds(2f);
		this.demonObj.transform.position = new UnityEngine.Vector3(-3.7f, -0.934f, -2f);
		yield break;
	}
}
