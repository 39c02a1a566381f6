// Stands in for NGUI's SpringPanel: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();
}
