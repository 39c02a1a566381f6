// Stand-in for the UnityEngine.UI namespace: imported by callers; no type of it is used.
namespace UnityEngine.UI
{
    internal static class Graphic { }
}
