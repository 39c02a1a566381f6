// Stands in for NGUI's UIToggle: a check box that flips when clicked, and its validation delegate type.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    public delegate bool Validate(bool choice);

    public bool value;

    void OnClick()
    {
        value = !value;
    }
}
