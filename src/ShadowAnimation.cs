/*
 * Each frame, sets two bump-map offsets on the renderer's material to elapsed time multiplied by
 * their speeds.
 */
using UnityEngine;

public class ShadowAnimation : MonoBehaviour {
	
	public Vector2 bumpMap1Speed;
	public Vector2 bumpMap2Speed;	
	
	private Vector2 bumpMap1UV;
	private Vector2 bumpMap2UV;
	
	private Renderer rend;
	
	// Use this for initialization
	void Start () {
		
		// Inspector speeds are divided by 10 once, so a speed of (1, 0) moves the offset by 0.1
		// per second.
		bumpMap1Speed = bumpMap1Speed/10;
		bumpMap2Speed = bumpMap2Speed/10;
		
		rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {	
		
		bumpMap1UV.x = Time.time*bumpMap1Speed.x;
		bumpMap1UV.y = Time.time*bumpMap1Speed.y;
		bumpMap2UV.x = Time.time*bumpMap2Speed.x;
		bumpMap2UV.y = Time.time*bumpMap2Speed.y;
		
		rend.material.SetTextureOffset("_BumpMap1", bumpMap1UV);
		rend.material.SetTextureOffset("_BumpMap2", bumpMap2UV);
	}
}
