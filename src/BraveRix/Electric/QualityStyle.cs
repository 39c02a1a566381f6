/*
 * Three quality levels numbered from 1, so the default value 0 matches none of them.
 */
namespace BraveRix.Electric
{
    public enum QualityStyle
    {
        Low = 1,
        Normal = 2,
        High = 3
    }
}
