// Stands in for NGUI's UIInput: the text typed into the field (the Player's "type" line).
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public string value = "";
}
