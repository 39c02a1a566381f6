// Stand-in for UnityEngine.Material: the type only (a delegate parameter); partial, so other areas add their members.
namespace UnityEngine
{
    public partial class Material : Object
    {
    }
}
