// Stand-in for UnityEngine.QualityLevel: the old quality level names, by index.
namespace UnityEngine
{
    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }
}
