// Stands in for NGUI's UITable: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class UITable : MonoBehaviour
{
    public delegate void OnReposition();
}
