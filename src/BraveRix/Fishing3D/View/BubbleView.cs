/*
 * Shows speech bubbles over fish on a fixed rhythm. Every BubbleInterval seconds it picks the
 * first eligible fish from SceneFishManager.Current, spawns a pooled Bubble for it and plays its
 * voice. Three parallel lists hold each shown bubble, its fish and its elapsed time at the same
 * index, and they are always added to and removed from together. A bubble is despawned after
 * BubbleTime seconds, or as soon as its fish is caught or its GameObject is gone. OpenBubbleView
 * must run before Update, because it creates the panel and the pool.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    /// <summary>
    /// 鱼的泡泡: 每隔BubbleInterval秒, 一条有泡泡文字的鱼冒出泡泡(文字与声音), 跟随鱼BubbleTime秒
    /// </summary>
    public class BubbleView
    {
        public const string NAME = "BubbleView";
        private const float BubbleInterval = 5f;
        private const float BubbleTime = 3f;

        private GameObject gameObject;
        private ObjectPoolEx m_BubblePool;
        private float m_Time;
        private List<Bubble> m_Bubbles = new List<Bubble>();
        private List<Fish> m_Fish = new List<Fish>();
        private List<float> m_ShowTime = new List<float>();

        public void OpenBubbleView()
        {
            gameObject = Utility.CreateUIPanel("FBubblePanel");
            GameObject prefab = gameObject.transform.Find("BubblePrefab").gameObject;
            m_BubblePool = new ObjectPoolEx(prefab, prefab.transform.parent, 1, () =>
            {
                return new Bubble();
            });
        }

        public void Update(float delta)
        {
            m_Time += delta;
            // The timer resets to 0 rather than subtracting the interval, so leftover time is
            // dropped.
            if (m_Time >= BubbleInterval)
            {
                m_Time = 0;
                ShowBubble();
            }
            // Backward loop, so removing index i from all three lists leaves the earlier entries
            // in place.
            for (int i = m_Bubbles.Count - 1; i >= 0; i--)
            {
                m_ShowTime[i] += delta;
                Fish fish = m_Fish[i];
                if (m_ShowTime[i] >= BubbleTime || fish.Catched || !fish.gameObject)
                {
                    m_BubblePool.Despawn(m_Bubbles[i]);
                    m_Bubbles.RemoveAt(i);
                    m_Fish.RemoveAt(i);
                    m_ShowTime.RemoveAt(i);
                }
                else
                {
                    m_Bubbles[i].Update(fish, delta);
                }
            }
        }

        private void ShowBubble()
        {
            foreach (Fish fish in SceneFishManager.Current.GetAllFish())
            {
                FishInfo info;
                // Skips fish that are delayed, caught or already have a bubble, and any type with
                // no config entry or empty BubbleText.
                if (fish.Delay || fish.Catched || m_Fish.Contains(fish)
                    || !SceneRuntime.Instance.FishInfoDict.TryGetValue(fish.FishType, out info) || string.IsNullOrEmpty(info.BubbleText))
                {
                    continue;
                }
                Bubble bubble = m_BubblePool.Spawn<Bubble>();
                bubble.Init(fish.ScreenPos, info);
                bubble.PlayVoice(info);
                // The new bubble is updated once with zero delta before it is tracked.
                bubble.Update(fish, 0);
                m_Bubbles.Add(bubble);
                m_Fish.Add(fish);
                m_ShowTime.Add(0);
                // Stops after the first match, so at most one bubble appears per interval.
                return;
            }
        }
    }
}
