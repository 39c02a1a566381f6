// Stands in for NGUI's UIInput: the text typed into the field (the Player's "type" line), and its validation delegate type.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public delegate char OnValidate(string text, int charIndex, char addedChar);

    public string value = "";
}
