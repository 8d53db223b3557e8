/*
 * Scales the attached particle system's start size by Scale relative to the size captured in Init;
 * Init must run before Scale is set, or the setter only stores the value.
 */
using UnityEngine;

public class ParticleScalerFast : MonoBehaviour
{
    private ParticleSystem _part;
    private float _startSize;
    private float _scale = 1.0f;

    public float Scale {
        get { return this._scale; }
        set {
            this._scale = value;
            if (this._part != null) {
                this._part.startSize = this._startSize * value;
            }
        }
    }

    public void Init() {
        this._part = this.GetComponent<ParticleSystem>();
        if (this._part != null) {
            this._startSize = this._part.startSize;
        }
    }

	void Start () 
    {
	
	}
}
