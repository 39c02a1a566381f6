/*
 * Pooled speech bubble shown beside a fish. Awake caches the BubbleLabel child, Init resets the
 * scale and shows the fish's bubble text, PlayVoice plays the fish's bubble sound, and Update
 * moves the bubble to the fish's screen position each frame.
 */
using LuaFramework;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    /**
     * 泡泡
     * 内容, 声音
     * */
    public class Bubble : IPoolObject
    {
        public GameObject PoolObject { get; set; }
        public ObjectPoolEx ObjectPool { get; set; }

        private UILabel m_BubbleLable;

        /// <summary>
        /// Needs PoolObject to be assigned first, and must run before Init, which writes to the
        /// cached label.
        /// </summary>
        public void Awake()
        {
            m_BubbleLable = PoolObject.transform.Find("BubbleLabel").GetComponent<UILabel>();
        }
        
        public void Init(Vector3 startPos, FishInfo fishInfo)
        {
            PoolObject.gameObject.transform.localScale = Vector3.one;
            m_BubbleLable.text = fishInfo.BubbleText;
        }

        public void PlayVoice(FishInfo fishInfo)
        {
            LuaHelper.GetAudioManager("Fishing3D").PlaySound("Audio", fishInfo.BubbleSound);
        }

        public void Update(Fish fish, float delta)
        {
            // The UI camera turns the fish's screen position into a world position, so the bubble
            // follows the fish on screen.
            PoolObject.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(fish.ScreenPos);
        }
    }
}
