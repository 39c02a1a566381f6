namespace com.data.protocol
{
    // The namespace is imported (as Protocol) by SceneFishView; none of its types is used.
    internal class ProtocolBase { }
}
