/*
 * Plays all particle systems and legacy Animations under the object, inactive ones included,
 * either once or looping; Start plays them once, and both modes are also on the context menu.
 */
using UnityEngine;

public class ParticleAndAnimation : MonoBehaviour {
	
	private void Start () {
		this.PlayOnce();
	}
	
	[ContextMenu("Play Loop")]
	public void PlayLoop() {
		ParticleSystem[] systems = this.GetComponentsInChildren<ParticleSystem>(true);
		foreach(ParticleSystem sys in systems) {
			// The loop flag is changed before Play so the system starts in the chosen mode.
			sys.loop=true;
			sys.Play();	
		}
		
		Animation[] anims = this.GetComponentsInChildren<Animation>(true);
		foreach(Animation anim in anims) {
			anim.wrapMode = WrapMode.Loop;
			anim.Play();	
		}
	}
	
	[ContextMenu("Play Once")]
	public void PlayOnce() {
		ParticleSystem[] systems = this.GetComponentsInChildren<ParticleSystem>(true);
		foreach(ParticleSystem sys in systems) {
			sys.loop=false;
			sys.Play();	
		}
		
		Animation[] anims = this.GetComponentsInChildren<Animation>(true);
		foreach(Animation anim in anims) {
			anim.wrapMode = WrapMode.Once;
			anim.Play();	
		}
	}
	
}
