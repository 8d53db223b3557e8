using UnityEngine;

/// <summary>
/// Spins the object each frame around its local axes.
/// </summary>
public class CFX2_AutoRotate : MonoBehaviour
{
	/// <summary>
	/// Degrees per second per axis; 40 on y is a full turn every 9 seconds.
	/// </summary>
	public Vector3 speed = new Vector3(0, 40, 0);

	void Start()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
		transform.Rotate(speed*Time.deltaTime);
	}
}
