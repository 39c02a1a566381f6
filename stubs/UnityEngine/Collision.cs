// Stand-in for UnityEngine.Collision and Collider: types for the physics messages only, no physics.
namespace UnityEngine
{
    public class Collider : Component { }

    public class Collision
    {
        public Collider collider { get; internal set; }
    }
}
