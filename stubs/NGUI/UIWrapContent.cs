// Stands in for NGUI's UIWrapContent: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);
}
