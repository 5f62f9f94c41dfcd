/// <summary>
/// Moves this object along its local forward axis three times per frame at 0.005 each. Its yaw is
/// set to -90 once world x reaches 1.43 and to 90 once x drops to -1.43. When the distance to the
/// object named "demon" is strictly between 0.75 and 0.8, RotateTo turns the yaw toward it by at
/// most m_rotSpeed times the frame time, which is 0.2 degrees for a 0.02 second frame. RotateTo
/// also zeroes pitch and roll, and the "dragon_bite" animation plays. A "Player"-tagged trigger
/// entry shoves the demon one unit and, if its y is at least -12, plays the clip and starts a
/// two-second reset.
/// </summary>
public class MonsterControllerLevel4 : UnityEngine.MonoBehaviour
{
	private float startPositionX;

	private UnityEngine.GameObject demonObj;

	private bool isRight = true;

	private bool isfaceToface;

	private float speed = 0.005f;

	private float m_rotSpeed = 10f;

	private UnityEngine.Transform m_transform;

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
			base.transform.Translate(UnityEngine.Vector3.forward * this.speed);
		}
		else
		{
			base.transform.Translate(UnityEngine.Vector3.forward * this.speed);
		}
		if (base.transform.position.x >= 1.43)
		{
			base.transform.localEulerAngles = new UnityEngine.Vector3(0f, -90f, 0f);
		}
		base.transform.Translate(UnityEngine.Vector3.forward * this.speed);
		if (base.transform.position.x <= -1.43)
		{
			base.transform.localEulerAngles = new UnityEngine.Vector3(0f, 90f, 0f);
		}
		base.transform.Translate(UnityEngine.Vector3.forward * this.speed);
		if (UnityEngine.Vector3.Distance(base.transform.position, this.demonObj.transform.position) < 0.8f && UnityEngine.Vector3.Distance(base.transform.position, this.demonObj.transform.position) > 0.75f)
		{
			this.RotateTo();
			base.animation.Play("dragon_bite");
		}
	}

	private void RotateTo()
	{
		UnityEngine.Vector3 eulerAngles = base.transform.eulerAngles;
		base.transform.LookAt(this.demonObj.transform);
		float yaw = UnityEngine.Mathf.MoveTowardsAngle(eulerAngles.y, base.transform.eulerAngles.y, this.m_rotSpeed * UnityEngine.Time.deltaTime);
		base.transform.eulerAngles = new UnityEngine.Vector3(0f, yaw, 0f);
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
				base.StartCoroutine("WaitForSomeTimes");
			}
		}
	}

	private System.Collections.IEnumerator WaitForSomeTimes()
	{
		yield return new UnityEngine.WaitForSeconds(2f);
		this.demonObj.transform.position = new UnityEngine.Vector3(-3.7f, -0.934f, -2f);
		yield break;
	}
}
