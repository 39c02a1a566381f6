// Stands in for NGUI's UIToggle: a check box that flips when clicked.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    public bool value;

    void OnClick()
    {
        value = !value;
    }
}
