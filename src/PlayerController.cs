/// <summary>
/// Logs a fixed debug message whenever a collider tagged "monster" enters this trigger.
/// </summary>
public class PlayerController : UnityEngine.MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "monster")
		{
			UnityEngine.Debug.Log("sssss");
		}
	}
}
