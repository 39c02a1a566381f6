/*
 * Shows score cards for caught fish on a UI panel. OpenScoreCardView must run first: it creates
 * the panel, one object pool for each card prefab, the two fonts and the lists of cards now
 * playing. PlayDropScoreCard looks up the fish's config, chooses a font by owner, spawns a big
 * card (local player only) and a small card, plays the reward sound, and then reassigns the draw
 * order of every listed card.
 */
using BraveRix.Fishing3D;
using BraveRix.Fishing3D.View;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class DropScoreCardView
    {
        public const string NAME = "DropScoreCardView"; 

        private BigScoreCard m_BigScoreCard;
        private SmallScoreCard m_SmallScoreCard;
        private Dictionary<ushort, FishInfo> m_FishCfg;

        private GameObject m_BigScoreCardPrefab;
        private GameObject m_SmallScoreCardPrefab;
        private GameObject m_SmallScoreCardFishPrefab;

        private ObjectPoolEx m_BigScoreCardPool;
        private ObjectPoolEx m_SmallScoreCardPool;
        private ObjectPoolEx m_SmallScoreCardFishPool;

        private tk2dFontData m_CurFont;//当前正在使用的字体数据.
        private tk2dFontData m_OtherFontData;
        private tk2dFontData m_SelfFontData;
        /// <summary>
        /// These lists are passed into each card's Play, and FlushSortInLayer gives each card its
        /// sorting order from its index in them.
        /// </summary>
        private List<BigScoreCard> m_OnBigPlayList;
        private List<SmallScoreCard> m_OnSmallPlayList;
        private GameObject gameObject;

        public void OpenScoreCardView()
        {
            gameObject = Utility.CreateUIPanel("FDropScoreCardPanel");

            BraveRix.UI.UIManager.Open(gameObject);

            m_BigScoreCardPrefab = gameObject.transform.Find("Parent/BigScoreCardParent/BigScoreCardPrefab").gameObject;
            m_SmallScoreCardPrefab = gameObject.transform.Find("Parent/SmallScoreCardParent/SmallScoreCardPrefab").gameObject;
            m_SmallScoreCardFishPrefab = gameObject.transform.Find("Parent/SmallScoreCardParent/SmallScoreCardFishPrefab").gameObject;
            m_BigScoreCardPool = new ObjectPoolEx(m_BigScoreCardPrefab, m_BigScoreCardPrefab.transform.parent, 1, () =>
            {
                return new BigScoreCard();
            });
            m_SmallScoreCardPool = new ObjectPoolEx(m_SmallScoreCardPrefab, m_SmallScoreCardPrefab.transform.parent, 1, () =>
            {
                return new SmallScoreCard();
            });
            // The fish prefab pool also builds SmallScoreCard wrappers, so both small pools return
            // the same type.
            m_SmallScoreCardFishPool = new ObjectPoolEx(m_SmallScoreCardFishPrefab, m_SmallScoreCardFishPrefab.transform.parent, 1, () =>
            {
                return new SmallScoreCard();
            });
            //添加TK2D字体资源.
            m_OtherFontData = gameObject.transform.Find("Parent/TK2DFonts/Font_Other").GetComponent<tk2dFont>().data;
            m_SelfFontData = gameObject.transform.Find("Parent/TK2DFonts/Font_Self").GetComponent<tk2dFont>().data;
            m_OnBigPlayList = new List<BigScoreCard>();
            m_OnSmallPlayList = new List<SmallScoreCard>();
        }

        public void PlayDropScoreCard(CatchedFishVO fishVo, bool isSelf, System.Action<string> dropBigScoreCardCallBack = null)
        {
            // The config dictionary is read again from the scene runtime on every catch, not once
            // when the view opens.
            m_FishCfg = Singleton<SceneRuntime>.Instance.FishInfoDict;
            FishInfo fishInfo;
            m_FishCfg.TryGetValue(fishVo.fish.FishType, out fishInfo);
            if (isSelf)
            {
                m_CurFont = m_SelfFontData;
            }
            else
            {
                m_CurFont = m_OtherFontData;
            }
            // Big cards are shown only for the local player, and the callback receives
            // DeadBigCardEffect even when that is empty; the mediator filters out empty names.
            if (!string.IsNullOrEmpty(fishInfo.DeadBigCard) && (isSelf == true))
            {
                m_BigScoreCard = m_BigScoreCardPool.Spawn<BigScoreCard>();
                m_OnBigPlayList.Add(m_BigScoreCard);
                m_BigScoreCard.Play(fishInfo.DeadBigCard, fishVo.bulletCollisionResult.thisWinScore, m_OnBigPlayList);
                if (dropBigScoreCardCallBack != null)
                {
                    dropBigScoreCardCallBack(fishInfo.DeadBigCardEffect);
                }
            }
            if (!string.IsNullOrEmpty(fishInfo.DeadSmallCard) && (fishInfo.DeadSmallCard.StartsWith("xyu1") || fishInfo.DeadSmallCard.StartsWith("xyu2")))
            {
                // The card name's prefix picks the pool; a name with neither prefix plays no card.
                if (fishInfo.DeadSmallCard.StartsWith("xyu1"))
                {
                    m_SmallScoreCard = m_SmallScoreCardPool.Spawn<SmallScoreCard>();
                }
                else if (fishInfo.DeadSmallCard.StartsWith("xyu2"))
                {
                    m_SmallScoreCard = m_SmallScoreCardFishPool.Spawn<SmallScoreCard>();
                }
                m_OnSmallPlayList.Add(m_SmallScoreCard);
                // The small card gets the font chosen above, so the local player's scores and
                // other players' scores use different fonts.
                m_SmallScoreCard.Play(fishInfo.DeadSmallCard, fishVo, m_OnSmallPlayList, m_CurFont);
            }
            // The sound plays when either name is set, even when the small card name has neither
            // known prefix and no card was spawned.
            if (!string.IsNullOrEmpty(fishInfo.DeadSmallCard) || !string.IsNullOrEmpty(fishInfo.DeadBigCard))
            {
                if (isSelf)
                {
                    LuaFramework.LuaHelper.GetAudioManager("Fishing3D").PlaySound("Audio", DropScoreCardConstant.Reward);
                }
            }
            // The order is rebuilt after every play, so a newly added card draws over the ones
            // already listed.
            FlushSortInLayer();
        }

        private void FlushSortInLayer()
        {
            // Each card takes two slots: its mesh at n and its score at n + 1. Three big cards get
            // 65/66, 67/68 and 69/70; small cards start at 15/16, so the 26th small card reaches
            // 65 and ties with the first big card.
            int bigSortingOrder = 65;
            int smallSortingOrder = 15;

            if (m_OnBigPlayList != null && m_OnBigPlayList.Count != 0)
            {
                for (int i = 0; i < m_OnBigPlayList.Count; i++)
                {
                    m_OnBigPlayList[i].m_SpineMeshRenderer.sortingOrder = bigSortingOrder;
                    m_OnBigPlayList[i].m_WinScore.SortingOrder = bigSortingOrder + 1;
                    bigSortingOrder = bigSortingOrder + 2;
                }
            }
            if (m_OnSmallPlayList != null && m_OnSmallPlayList.Count != 0)
            {
                for (int i = 0; i < m_OnSmallPlayList.Count; i++)
                {
                    m_OnSmallPlayList[i].m_SpineMeshRenderer.sortingOrder = smallSortingOrder;
                    m_OnSmallPlayList[i].m_WinScore.SortingOrder = smallSortingOrder + 1;
                    smallSortingOrder = smallSortingOrder + 2;
                }
            }
        }

        public void Destroy()
        {
            // Destroying the panel root also removes the pooled card objects, which were created
            // under its child parents.
            GameObject.Destroy(gameObject);
        }
    }
}
