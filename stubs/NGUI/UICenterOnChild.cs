// Stands in for NGUI's UICenterOnChild: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);
}
