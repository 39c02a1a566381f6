/*
 * A pooled score pop-up. Awake caches its Spine animation, text mesh and renderer from the pooled
 * object. Play places the card at the winning seat, counts the score up from zero and plays a
 * Spine clip once. When the clip completes, the card despawns itself, leaves the caller's play
 * list and unhooks its handler.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

namespace BraveRix.Fishing3D.View
{
	public class SmallScoreCard: IPoolObject
	{
		private Spine.Unity.SkeletonAnimation m_Animation;
		public tk2dTextMesh m_WinScore;
		public MeshRenderer m_SpineMeshRenderer;
        /// <summary>
        /// The caller owns this list. The card removes itself from it when its clip completes.
        /// </summary>
        List<SmallScoreCard> m_OnPlayList;


        /// <summary>
        /// Indexed by seat, so the seat index must be 0 to 3. For example, seat 2 appears at (-0.6,
        /// -0.4).
        /// </summary>
        private Vector3[] m_SmallScoreCardPosArray = new Vector3[]
        {
                new Vector3(-0.6f,  0.4f, 0),
                new Vector3( 0.6f,  0.4f, 0),
                new Vector3(-0.6f, -0.4f, 0),
                new Vector3( 0.6f, -0.4f, 0)
        };


        public GameObject PoolObject { get; set; }
		public ObjectPoolEx ObjectPool{ get; set; }

		public SmallScoreCard()
		{

		}
		~SmallScoreCard(){}

		public void Awake()
		{
			this.m_Animation = this.PoolObject.GetComponent<Spine.Unity.SkeletonAnimation>();
			this.m_WinScore = this.PoolObject.transform.Find("WinScoreLable").GetComponent<tk2dTextMesh>();
			this.m_SpineMeshRenderer = this.PoolObject.GetComponent<MeshRenderer>();
		}

		public void Play(string clipName,CatchedFishVO fishVo, List<SmallScoreCard> onPlayList, tk2dFontData fontData)
		{
			this.PoolObject.transform.localScale = Vector3.one;
			this.PoolObject.transform.position = m_SmallScoreCardPosArray[fishVo.bulletCollisionResult.seatindex];

            m_OnPlayList = onPlayList;
			//赋值分数字体，确保字体形态和场景一致
            this.m_WinScore.font = fontData;
			// Commit applies the font change to the mesh.
			this.m_WinScore.Commit ();

			//赋值分数
			this.AddGoldNumberAnimation (fishVo.bulletCollisionResult.thisWinScore);
            this.m_Animation.state.ClearTrack(0);
            this.m_Animation.state.SetAnimation(0, clipName, false);
            // The handler is added for each play and removed in OnComplete, so reusing the card
            // does not stack handlers.
            this.m_Animation.state.Complete += this.OnComplete;
		}

		private void OnComplete(Spine.TrackEntry trackEntry)
		{
			this.ObjectPool.Despawn (this);
            m_OnPlayList.Remove(this);
            this.m_Animation.state.Complete -= this.OnComplete;
		}

		private void AddGoldNumberAnimation(int num)
		{
			int addnum = 0;
			// Counts linearly from 0 to num over 0.8 seconds. For num 400, the card shows about
			// 200 at 0.4 seconds.
			DOTween.To(() => {
				return addnum;}, (value)=> {
					this.m_WinScore.text = value.ToString();
					this.m_WinScore.Commit();}, num,0.8f).SetEase (Ease.Linear);
		}
	}
}
