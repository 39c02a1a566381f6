// Stands in for NGUI's UIProgressBar: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    public delegate void OnDragFinished();
}
