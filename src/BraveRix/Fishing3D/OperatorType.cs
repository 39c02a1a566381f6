/*
 * Defines how a turret is operated; Manual is its only value.
 */
namespace BraveRix.Fishing3D
{
    public enum OperatorType
    {
        Manual
    }
}
