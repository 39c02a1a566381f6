// Stands in for NGUI's UIToggle: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    public delegate bool Validate(bool choice);
}
