/*
 * Declares an empty MonoBehaviour component with no fields or behaviour.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using GalvaTra;
using Object = UnityEngine.Object;

public class LayoutManager : MonoBehaviour
{
}
