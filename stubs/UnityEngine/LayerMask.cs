// Stand-in for UnityEngine.LayerMask: a layer bit mask that converts to and from int; GetMask knows the built-in layers.
namespace UnityEngine
{
    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }

        static readonly string[] s_BuiltIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
            {
                int i = System.Array.IndexOf(s_BuiltIn, n);
                if (i >= 0) mask |= 1 << i;
            }
            return mask;
        }
    }
}
