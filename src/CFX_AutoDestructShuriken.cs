/*
 * Checks the required particle system every half second after each enable and, when neither it nor
 * its children have live particles, deactivates or destroys the object.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Automatically destroys Particle System.
/// 自动销毁粒子系统。
/// </summary>
[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour {
	
	public bool OnlyDeactivate;
	private ParticleSystem _particleSystem = null;

	public void Start()
	{
		_particleSystem = GetComponent<ParticleSystem>();
	}

	private void OnEnable()
	{
		this.StartCoroutine("CheckIfAlive");
	}

	IEnumerator CheckIfAlive ()
	{
		while(true)
		{
			// Waiting first lets Start assign _particleSystem, since OnEnable runs earlier.
			yield return new WaitForSeconds(0.5f);
			if(!_particleSystem.IsAlive(true))
			{
				if(OnlyDeactivate)
				{
					this.gameObject.SetActive(false);
				}
				else
					GameObject.Destroy(this.gameObject);

				break;
			}
		}
		
	}
}
