/*
 * Pooled wrapper around a score card object. Awake caches its Spine animation, score text and
 * renderer. Play resets the card's transform, counts the score up from 0 over 0.8 seconds, and
 * plays the given clip once. When the Spine track completes, OnComplete returns the card to its
 * pool and removes it from the caller's play list.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

namespace BraveRix.Fishing3D.View
{
	/// <summary>
	/// 大分数牌: 屏幕中央播放Spine动画并滚动分数, 播完回收
	/// </summary>
	public class BigScoreCard : IPoolObject
	{
		private Spine.Unity.SkeletonAnimation m_Animation;
		public tk2dTextMesh m_WinScore;
		public MeshRenderer m_SpineMeshRenderer;
		List<BigScoreCard> m_OnPlayList;

		public GameObject PoolObject { get; set; }
		public ObjectPoolEx ObjectPool { get; set; }

		public void Awake()
		{
			this.m_Animation = this.PoolObject.GetComponent<Spine.Unity.SkeletonAnimation>();
			this.m_WinScore = this.PoolObject.transform.Find("WinScoreLable").GetComponent<tk2dTextMesh>();
			this.m_SpineMeshRenderer = this.PoolObject.GetComponent<MeshRenderer>();
		}

		public void Play(string clipName, int thisWinScore, List<BigScoreCard> onPlayList)
		{
			this.PoolObject.transform.localScale = Vector3.one;
			this.PoolObject.transform.localPosition = Vector3.zero;
			m_OnPlayList = onPlayList;
			int addnum = 0;
			// The tween's setter writes each in-between integer and calls Commit, so the tk2d text
			// mesh redraws.
			DOTween.To(() => addnum, (num) => {
				this.m_WinScore.text = num.ToString();
				this.m_WinScore.Commit();}, thisWinScore, 0.8f).SetEase(Ease.Linear);
			this.m_Animation.state.ClearTrack(0);
			this.m_Animation.state.SetAnimation(0, clipName, false);
			// Subscribed on each Play and removed in OnComplete, so a reused card does not collect
			// handlers as long as each playback completes.
			this.m_Animation.state.Complete += this.OnComplete;
		}

		private void OnComplete(Spine.TrackEntry trackEntry)
		{
			this.ObjectPool.Despawn(this);
			m_OnPlayList.Remove(this);
			this.m_Animation.state.Complete -= this.OnComplete;
		}
	}
}
