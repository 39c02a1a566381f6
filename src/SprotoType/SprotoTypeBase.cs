namespace SprotoType
{
    // The namespace is imported by SceneFishView; none of its types is used.
    internal class SprotoTypeBase { }
}
