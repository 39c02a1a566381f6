/*
 * Carries an effect name and the position where it should appear.
 */
using UnityEngine;

namespace BraveRix.Fishing3D
{
    public class DisplayEffectVO
    {
        public string name;
        public Vector3 position;

        public DisplayEffectVO(string name, Vector3 position)
        {
            this.name = name;
            this.position = position;
        }
    }
}
