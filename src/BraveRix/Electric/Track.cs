/*
 * A serializable record for one track: index, id, level and speed.
 */
using System;

namespace BraveRix.Electric
{
    [Serializable]
    public class Track
    {
        public int index;
        public string id;
        public int level;
        public float speed;                 // world units per 1/60 s
    }
}
