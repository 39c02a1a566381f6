// Stands in for NGUI's UIDrawCall: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    public delegate void OnCreateDrawCall(UIDrawCall dc, MeshFilter filter, MeshRenderer ren);
    public delegate void OnRenderCallback(Material mat);
}
