using UnityEngine;

namespace BraveRix.UI
{
    /// <summary>
    /// Shows panels on the UI layers: each layer is a child node of the UI parent named after it.
    /// </summary>
    public static class UIManager
    {
        public enum LayerItem
        {
            Top,
            Global,
        }

        public static void Open(GameObject go, LayerItem layer = LayerItem.Top)
        {
            go.transform.parent = GetLayer(layer);
            go.SetActive(true);
        }

        public static void Close(GameObject go, LayerItem layer)
        {
            go.SetActive(false);
        }

        static Transform GetLayer(LayerItem layer)
        {
            Transform uiParent = Utility.GetUIParent();
            Transform node = uiParent.Find(layer.ToString());
            if (node == null)
            {
                node = new GameObject(layer.ToString()).transform;
                node.parent = uiParent;
                node.localScale = Vector3.one;
            }
            return node;
        }
    }
}
