/*
 * Animates one pooled coin: it pops up and grows at the point where a fish was caught, then flies
 * along a curve to a fixed corner for a seat and goes back to its pool. The caller sets PoolObject
 * and ObjectPool, then must call InitDropGold before PlayAnimation, because InitDropGold creates
 * the animator reference and the tween sequence that PlayAnimation fills. When the first timeline
 * ends, its callback starts the path tween, and when the path ends the coin despawns itself and
 * kills its sequence. Reset and DoPathCallBack both kill the sequence and set it to null, so
 * killing it twice is avoided.
 */
using DG.Tweening;
using BraveRix.Fishing3D.View;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class DropGold : IPoolObject
    {
        private Vector3 StartPosition;
        private Vector3 EndPosition;

        /// <summary>
        /// World-space end points indexed by seatIndex in InitDropGold, so a seat index outside
        /// 0..3 throws IndexOutOfRangeException.
        /// </summary>
        private Vector3[] PosArray = new Vector3[] {
            new Vector3(-1.7f,0.9f,0),
            new Vector3(1.3f,0.9f,0),
            new Vector3(-1.7f,-0.9f,0) ,
            new Vector3(1.3f,-0.9f,0)
        };


        public GameObject PoolObject
        {
            get;
            set;
        }

        public ObjectPoolEx ObjectPool
        {
            get;
            set;
        }

        public void Awake()
        {
            // Starting at half size lets the DOScale to Vector3.one in PlayAnimation grow the coin
            // from 0.5 to 1.
            PoolObject.transform.localScale = Vector3.one * 0.5f;
        }

        private const string m_SelfGoldAnimationClipName = "GoldClip_Self";
        private const string m_OtherGoldAnimationClipName = "GoldClip_Other";
        private tk2dSpriteAnimator m_Animator;
        private Sequence m_Sequence;
        private bool m_IsSelfDropGold = false;

        public void InitDropGold(Vector3 startPos, int seatIndex, bool isSelf)
        {
            m_Animator = PoolObject.transform.GetComponent<tk2dSpriteAnimator>();
            m_Sequence = DOTween.Sequence();
            // startPos is a screen point; its z is the distance from the UI camera at which the
            // world point is placed.
            StartPosition = UICamera.currentCamera.ScreenToWorldPoint(startPos);
            EndPosition = PosArray[seatIndex];
            PoolObject.transform.position = StartPosition;
            m_IsSelfDropGold = isSelf;
        }

        public void Reset()
        {
            PoolObject.transform.localPosition = Vector3.zero;
            if (m_Sequence != null)
            {
                m_Sequence.Kill();
                m_Sequence = null;
            }
        }

        public void PlayAnimation()
        {
            Tweener TweenJumpInAir = PoolObject.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.Linear);
            // Both move targets are worked out from the local position at call time, so the coin
            // rises 50 units and then lands 20 units below where it started, not 20 below the
            // peak.
            Tweener TweenMoveUp = PoolObject.transform.DOLocalMove(PoolObject.transform.localPosition + new Vector3(0, 50f, 0), 0.15f)
                .SetEase(Ease.Linear);
            Tweener TweenMoveDown = PoolObject.transform.DOLocalMove(PoolObject.transform.localPosition - new Vector3(0, 20f, 0),
                 0.15f).SetEase(Ease.Linear);
            m_Sequence.Append(TweenJumpInAir);
            m_Sequence.Insert(0f, TweenMoveUp);
            // Timeline: scale over 0 to 0.3s, rise over 0 to 0.15s, drop over 0.15 to 0.3s, a 0.2s
            // pause, then the path callback at 0.5s.
            m_Sequence.Insert(0.15f, TweenMoveDown);
            m_Sequence.AppendInterval(0.2f);
            m_Sequence.AppendCallback(TweenerCallBack);
            m_Animator.playAutomatically = true;
            if (m_IsSelfDropGold)
            {
                m_Animator.Play(m_SelfGoldAnimationClipName);
            }
            else
            {
                m_Animator.Play(m_OtherGoldAnimationClipName);
            }
        }

        private void TweenerCallBack()
        {
            // Example: start (1, 2, 5) and end (1.3, -0.9, 0) give the control point (1.15, 0.8,
            // 0), with x halfway and y at two fifths of the start y.
            Vector3 centerPos = CalcControllPoint(StartPosition, EndPosition);
            Vector3[] tarPosArr = { StartPosition, centerPos, EndPosition };
            float moveTime = MoveTime(StartPosition, centerPos, EndPosition);
            PoolObject.transform.DOPath(tarPosArr, moveTime, PathType.CatmullRom, PathMode.Full3D, 10).SetEase(Ease.InQuad).OnComplete(DoPathCallBack);
        }

        private void DoPathCallBack()
        {
            ObjectPool.Despawn(this);
            if (m_Sequence != null)
            {
                m_Sequence.Kill();
                m_Sequence = null;
            }
        }

        private Vector3 CalcControllPoint(Vector3 sPos, Vector3 ePos)
        {
            float _x = sPos.x + (ePos.x - sPos.x) * 1.0f / 2.0f;
            float _y = sPos.y * 2.0f / 5.0f;
            return new Vector3(_x, _y, 0);
        }

        private float MoveTime(Vector3 startPoint, Vector3 centerPoint, Vector3 endPoint)
        {
            float _speed = 1.7f;
            // Time is the length of the two straight segments divided by 1.7 units per second, so
            // a total of 3.4 units takes 2 seconds; the curved path itself is not measured.
            return (Vector3.Distance(startPoint, centerPoint) + Vector3.Distance(centerPoint, endPoint)) / _speed;
        }

    }
}
