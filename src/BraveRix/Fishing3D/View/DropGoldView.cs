/*
 * Plays the reward effects for a caught fish: a number of pooled gold coins based on the fish's
 * rate, and a floating score label at the fish's screen position. OpenDropGoldView must run first,
 * because it creates the panel, the coin pool and the label template.
 */
using UnityEngine;
using DG.Tweening;

namespace BraveRix.Fishing3D.View
{
    /// <summary>
    /// 捕获的鱼掉落金币(飞向捕获者的座位)与赢分飘字
    /// </summary>
    public class DropGoldView
    {
        public const string NAME = "DropGoldView";
        // 每多少倍掉一枚金币, 最多MaxGold枚
        private const int RatePerGold = 5;
        private const int MaxGold = 5;

        private GameObject gameObject;
        private GameObject m_DropTextPrefab;
        private ObjectPoolEx m_DropGoldPool;

        public void OpenDropGoldView()
        {
            gameObject = Utility.CreateUIPanel("FDropGoldPanel");
            GameObject dropGoldPrefab = gameObject.transform.Find("DropGoldPrefab").gameObject;
            m_DropTextPrefab = gameObject.transform.Find("DropTextPrefab").gameObject;
            m_DropGoldPool = new ObjectPoolEx(dropGoldPrefab, dropGoldPrefab.transform.parent, MaxGold, () =>
            {
                return new DropGold();
            });
        }

        public void CreateDropGold(CatchedFishVO fishVo, int selfSeatIndex)
        {
            int seatIndex = fishVo.bulletCollisionResult.seatindex;
            // The coin count is fishrate / 5 + 1, kept within 1..5. Rate 3 gives 1 coin, rate 12
            // gives 3, and any rate of 20 or more gives 5.
            int count = Mathf.Clamp(fishVo.bulletCollisionResult.fishrate / RatePerGold + 1, 1, MaxGold);
            for (int i = 0; i < count; i++)
            {
                DropGold dropGold = m_DropGoldPool.Spawn<DropGold>();
                // Pooled coins are reset before reuse. The last argument tells DropGold whether
                // the catching seat is the local player's.
                dropGold.Reset();
                dropGold.InitDropGold(fishVo.fish.ScreenPos, seatIndex, seatIndex == selfSeatIndex);
                dropGold.PlayAnimation();
            }
        }

        /// <summary>
        /// 鱼的位置飘出"+赢分", 1秒后消失
        /// </summary>
        public void CreateDropText(CatchedFishVO fishVo, int selfSeatIndex)
        {
            // Each label is a fresh clone of the hidden template rather than pooled, and it
            // destroys itself when its tween ends.
            GameObject go = Object.Instantiate(m_DropTextPrefab, m_DropTextPrefab.transform.parent);
            go.SetActive(true);
            // The fish's screen pixels are turned into world space with NGUI's current camera.
            go.transform.position = UICamera.currentCamera.ScreenToWorldPoint(fishVo.fish.ScreenPos);
            go.GetComponent<UILabel>().text = "+" + fishVo.bulletCollisionResult.thisWinScore;
            // Rises 0.3 local units over one second.
            go.transform.DOLocalMove(go.transform.localPosition + new Vector3(0, 0.3f, 0), 1f).OnComplete(() =>
            {
                Object.Destroy(go);
            });
        }

        public void Destroy()
        {
            // Destroying the panel also removes the label template and the pool's parent, because
            // both were found under it.
            GameObject.Destroy(gameObject);
        }
    }
}
