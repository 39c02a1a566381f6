// Stands in for NGUI's UIRoot: the root of the UI tree.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
}
