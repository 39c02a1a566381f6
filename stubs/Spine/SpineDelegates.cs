// Stand-in for the Spine runtime's other delegate types (and the types they take) that the Lua delegate factory names.
using UnityEngine;

namespace Spine
{
    public class Event
    {
    }
}

namespace Spine.Unity
{
    public interface ISkeletonAnimation
    {
    }

    public class SkeletonRendererInstruction
    {
    }

    public class MeshGeneratorBuffers
    {
    }

    public delegate void UpdateBonesDelegate(ISkeletonAnimation animated);
    public delegate void MeshGeneratorDelegate(MeshGeneratorBuffers buffers);

    public class SkeletonRenderer : MonoBehaviour
    {
        public delegate void InstructionDelegate(SkeletonRendererInstruction instruction);
        public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);
    }
}
