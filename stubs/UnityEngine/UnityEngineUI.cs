// Stand-in for the UnityEngine.UI namespace, imported by scripts that use none of its types.
namespace UnityEngine.UI
{
    internal static class Namespace { }
}
