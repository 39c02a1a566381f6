// Stands in for NGUI's UIPanel: the alpha of all the widgets under it.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public float alpha = 1f;
}
