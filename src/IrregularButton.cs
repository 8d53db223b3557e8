/*
 * Makes this Image take presses only where alpha reaches 0.1.
 */
using UnityEngine;
using UnityEngine.UI;

public class IrregularButton : MonoBehaviour 
{
    // Use this for initialization
    void Start ()
    {
        GetComponent<Image>().alphaHitTestMinimumThreshold = 0.1f;
    }
}
