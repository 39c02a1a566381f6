/*
 * Context-menu command that builds this object's slash-separated hierarchy path, drops the root's
 * name, then stores and logs it.
 */
using UnityEngine;

public class TargetNodePath : MonoBehaviour
{
    public string path;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    [ContextMenu("Get Path")]
    void GetPath()
    {
        path = this.transform.name;
        Transform parent = null;
        parent = this.transform.parent;

        while (parent)
        {
            path = parent.name + "/" + path;
            parent = parent.parent;
        }

        // Root/Arm/Hand becomes Arm/Hand; with no parent, IndexOf returns -1 and the name stays
        // whole.
        path = path.Substring(path.IndexOf("/") + 1);

        Debug.Log(path);
    }
}
