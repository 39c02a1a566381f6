// Stands in for NGUI's UIGrid: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public delegate void OnReposition();
}
