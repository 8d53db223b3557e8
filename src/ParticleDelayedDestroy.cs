using UnityEngine;
using System.Collections;

using System.Collections.Generic;

/// <summary>
/// On enable, sets each child particle system to not loop, stops each one after its duration plus
/// start lifetime, enables child renderers, then unloads the object after the longest delay.
/// </summary>
public class ParticleDelayedDestroy : MonoBehaviour {

    private Dictionary<ParticleSystem, float> _delays = new Dictionary<ParticleSystem, float>();

	void OnEnable () {
        // Cleared because the instance can be enabled again, and Add throws on a duplicate key.
        _delays.Clear();

        ParticleSystem[] ps = GetComponentsInChildren<ParticleSystem>();
        if (ps != null && ps.Length > 0) {
            foreach (ParticleSystem p in ps) {
                p.loop = false;
                // E.g. a duration of 2 and a startLifetime of 1.5 give a stop after 3.5 seconds.
                _delays.Add(p, p.duration + p.startLifetime);
            }
        }

        // Stays 0 when there are no particle systems, so unloading follows almost at once.
        float maxDelay = 0;
        foreach (KeyValuePair<ParticleSystem, float> it in _delays) {
            StartCoroutine(DelayedStop(it.Key.gameObject, it.Value));
            if (it.Value > maxDelay) {
                maxDelay = it.Value;
            }
        }

		Renderer[] rs = GetComponentsInChildren<Renderer>();
		foreach(Renderer r in rs)
		{
			r.enabled = true;
		}
        StartCoroutine(DelayedDestroy(this.gameObject, maxDelay));
	}

	protected IEnumerator DelayedDestroy(GameObject obj, float delay) {
		yield return new WaitForSeconds(delay);
        Destroy(this);
        ResourceManager.UnloadGameObject(obj);
	}

	protected IEnumerator DelayedStop(GameObject obj, float delay) {
		yield return new WaitForSeconds(delay);
        if (obj != null) {
            ParticleSystem ps = obj.GetComponent<ParticleSystem>();
            if (ps != null) {
                ps.Stop();
            }
        }
	}
}
