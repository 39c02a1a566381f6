// Stand-in for the UnityEngine.EventSystems namespace: imported by callers; no type of it is used.
namespace UnityEngine.EventSystems
{
    internal static class EventSystem { }
}
