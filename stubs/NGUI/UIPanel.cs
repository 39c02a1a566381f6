// Stands in for NGUI's UIPanel: the alpha of all the widgets under it, and the delegate types the Lua delegate factory names.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public delegate void OnGeometryUpdated();
    public delegate void OnClippingMoved(UIPanel panel);
    public delegate Material OnCreateMaterial(UIWidget widget, Material mat);

    public float alpha = 1f;
}
