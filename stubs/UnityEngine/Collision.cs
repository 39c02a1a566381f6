// Stand-in for UnityEngine.Collision and Collider: the types of the physics messages only, no physics.
namespace UnityEngine
{
    public class Collider : Component { }

    public class Collision { }
}
