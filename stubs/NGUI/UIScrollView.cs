// Stands in for NGUI's UIScrollView: the scroll direction its children read, and the delegate type the Lua delegate factory names.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
}
