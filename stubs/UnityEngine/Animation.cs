// Stand-in for UnityEngine.Animation and AnimationState: clips by name, the one played last counts as playing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
        string m_Playing;

        // The clips a scene or prefab gives it (Unity's m_Animations), by name; a clip is a blank placeholder.
        string[] m_Animations { set { foreach (string name in value) AddClip(new AnimationClip(), name); } }

        public AnimationState this[string name] { get { return m_States.TryGetValue(name, out AnimationState s) ? s : null; } }

        public void AddClip(AnimationClip clip, string newName) { m_States[newName] = new AnimationState(); }

        public bool Play(string animation)
        {
            if (!m_States.ContainsKey(animation)) return false;
            m_Playing = animation;
            return true;
        }

        public bool IsPlaying(string name) { return m_Playing == name; }
    }

    public sealed class AnimationState
    {
        public float speed = 1f;
    }

    public sealed class AnimationClip : Object
    {
        public float length { get; set; }
    }
}
