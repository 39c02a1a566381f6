using UnityEngine;

namespace BraveRix.Electric
{
    public class PlayerTrail : MonoBehaviour
    {
        /// <summary>
        /// Stops the trail; destroy also removes it.
        /// </summary>
        public void Kill(bool destroy)
        {
            enabled = false;
            if (destroy)
            {
                Destroy(gameObject);
            }
        }
    }
}
