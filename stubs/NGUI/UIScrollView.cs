// Stands in for NGUI's UIScrollView: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();
}
