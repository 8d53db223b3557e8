using UnityEngine;

/// <summary>
/// Scrolls up to five texture offsets on the renderer's material each frame, each set to elapsed
/// time multiplied by a speed that Start divides by 10.
/// </summary>
public class WaterAnimation : MonoBehaviour {
	
	public Vector2 texture1Speed;
	public Vector2 texture2Speed;
	
	public Vector2 bumpMap1Speed;
	public Vector2 bumpMap2Speed;	
	
	public Vector2 distortSpeed;	
	
	private Vector2 texture1UV;
	private Vector2 texture2UV;
	private Vector2 bumpMap1UV;
	private Vector2 bumpMap2UV;
	private Vector2 distortUV;
	
	private Renderer rend;
	/// <summary>
	/// Holds rend.material, read once in Start; that read gives this renderer its own material
	/// instance, so later offset changes go to that instance.
	/// </summary>
	private Material mat;
	

	// Use this for initialization
	void Start () {
		
		texture1Speed = texture1Speed/10;
		texture2Speed = texture2Speed/10;
		
		bumpMap1Speed = bumpMap1Speed/10;
		bumpMap2Speed = bumpMap2Speed/10;
		
		distortSpeed = distortSpeed/10;
		
		rend = GetComponent<Renderer>();
		mat = rend.material;
	}
	
	// Update is called once per frame
	void Update () {
		
		// A texture property is only touched if the material has it and its speed is nonzero, so a
		// zero speed leaves that offset as it was.
		if(mat.HasProperty("_Texture1")) {
			if(texture1Speed.x!=0 || texture1Speed.y!=0) {
				texture1UV.x = Time.time*texture1Speed.x;
				texture1UV.y = Time.time*texture1Speed.y;
				mat.SetTextureOffset("_Texture1", texture1UV);	
			}
		}
		
		if(mat.HasProperty("_Texture2")) {
			if(texture2Speed.x!=0 || texture2Speed.y!=0) {
				texture2UV.x = Time.time*texture2Speed.x;
				texture2UV.y = Time.time*texture2Speed.y;
				mat.SetTextureOffset("_Texture2", texture2UV);	
			}
		}
		
		if(mat.HasProperty("_BumpMap1")) {
			if(bumpMap1Speed.x!=0 || bumpMap1Speed.y!=0) {
				bumpMap1UV.x = Time.time*bumpMap1Speed.x;
				bumpMap1UV.y = Time.time*bumpMap1Speed.y;
				mat.SetTextureOffset("_BumpMap1", bumpMap1UV);	
			}
		}
		if(mat.HasProperty("_BumpMap2")) {
			if(bumpMap2Speed.x!=0 || bumpMap2Speed.y!=0) {
				bumpMap2UV.x = Time.time*bumpMap2Speed.x;
				bumpMap2UV.y = Time.time*bumpMap2Speed.y;
				mat.SetTextureOffset("_BumpMap2", bumpMap2UV);	
			}
		}
		
		if(mat.HasProperty("_DistortionMap")) {
			// Only the y speed is checked and applied, so the distortion map's x offset stays 0.
			if( distortSpeed.y != 0) {
				distortUV.y = Time.time*distortSpeed.y;
				mat.SetTextureOffset("_DistortionMap", distortUV);	
			}
		}
	}
}
