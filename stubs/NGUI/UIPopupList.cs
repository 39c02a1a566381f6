// Stands in for NGUI's UIPopupList: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
    public delegate void LegacyEvent(string val);
}
