/*
 * A component whose only member is the OnChange delegate type, taking an index and a data index.
 */
using UnityEngine;

public class GridScroller : MonoBehaviour
{
    public delegate void OnChange(int index, int dataIndex);
}
