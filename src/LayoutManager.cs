using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using XGame.Asset;
using XGame.Utility;
using GalvaTra;
using XGameFramework.Asset;
using XGameFramework.Runtime;
using Object = UnityEngine.Object;

/// <summary>
/// This class has no members, so attaching it adds no behaviour.
/// </summary>
public class LayoutManager : MonoBehaviour
{
}
