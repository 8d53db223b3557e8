// Stand-in for the NcEffect plug-in's NcCurveAnimation: no curves are modelled, so a reset has nothing to rewind.
using UnityEngine;

public class NcCurveAnimation : MonoBehaviour
{
    public void ResetAnimation() { }
}
