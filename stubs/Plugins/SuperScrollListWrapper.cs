// Stand-in for the SuperScrollListWrapper scroll-list component: only the delegate types the Lua delegate factory names.
using UnityEngine;

public class SuperScrollListWrapper : MonoBehaviour
{
    public delegate void OnItemRefresh(GameObject item, int index);
    public delegate void OnLastLine();
}
