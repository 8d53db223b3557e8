/*
 * Hides the object on Start and reactivates it after delayTime seconds.
 */
using UnityEngine;

public class DelayShow : MonoBehaviour {

	public float delayTime = 1f;

	private void Start()
	{
		gameObject.SetActive(false);
		Invoke("DelayFunc", delayTime);
	}

	private void DelayFunc()
	{
		gameObject.SetActive(true);
	}
}
