// Stand-in for Spine's runtime (Spine.AnimationState, TrackEntry, Spine.Unity.SkeletonAnimation): tracks play for
// the animation's length (blank art: one length for all) and raise Complete at the end, on the engine's frames.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class TrackEntry
    {
        public string Animation;
        public bool Loop;
        public float TrackTime;
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);
        public event TrackEntryDelegate Complete;

        const float Length = 1f;
        readonly Dictionary<int, TrackEntry> m_Tracks = new Dictionary<int, TrackEntry>();

        public void ClearTrack(int trackIndex) { m_Tracks.Remove(trackIndex); }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            return m_Tracks[trackIndex] = new TrackEntry { Animation = animationName, Loop = loop };
        }

        internal void Update(float delta)
        {
            foreach (KeyValuePair<int, TrackEntry> t in new List<KeyValuePair<int, TrackEntry>>(m_Tracks))
            {
                TrackEntry e = t.Value;
                float before = e.TrackTime;
                e.TrackTime += delta;
                if ((int)(e.TrackTime / Length) == (int)(before / Length)) continue;
                // Spine leaves an ended non-looping entry on its track; this stub removes it.
                if (!e.Loop) m_Tracks.Remove(t.Key);
                if (Complete != null) Complete(e);
            }
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        AnimationState m_State;

        public AnimationState state { get { return m_State ?? (m_State = new AnimationState()); } }

        void Update()
        {
            state.Update(Time.deltaTime);
        }
    }
}
