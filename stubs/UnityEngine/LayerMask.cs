// Stand-in for UnityEngine.LayerMask: a layer bit mask that converts to and from int.
namespace UnityEngine
{
    public partial struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }
    }
}
