// Stands in for NGUI's UIInput: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public delegate char OnValidate(string text, int charIndex, char addedChar);
}
