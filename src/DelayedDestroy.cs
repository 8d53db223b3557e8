/*
 * Unloads the object through ResourceManager once more than destroyDelay seconds have passed since
 * it was last enabled or reset was called.
 */
using UnityEngine;

public class DelayedDestroy : MonoBehaviour {

	public float destroyDelay = 2.5f;
	private float _startTime;	

	

    void OnEnable()
    {
        reset();
    }

    public void reset()
    {
        _startTime = Time.time;
    }
	
	// Update is called once per frame
	private void Update () {
        if (Time.time - _startTime > destroyDelay)
        {
            ResourceManager.UnloadGameObject(this.gameObject);
        }
	
	}
}
