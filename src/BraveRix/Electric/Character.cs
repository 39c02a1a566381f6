/*
 * Abstract base for controllable characters: subclasses supply the movement, jump, death and
 * direction behaviour, while this base resets position on start and records the jumping flag.
 */
using System;
using UnityEngine;

namespace BraveRix.Electric
{
    public abstract class Character : MonoBehaviour
    {
        /// <summary>
        /// 是否在跳
        /// </summary>
        [HideInInspector]
        public bool isJumping = false;

        public abstract void Idle();
        public abstract void Move();
        public abstract void Jump(float time, Action onCompleted);
        public abstract void Die(bool isCompleted, float delayTime = 2f, Action onCompleted = null);
        public abstract void SetDirector(float rotate);
        public abstract void SetMoveParticleCollisionEnable(bool enable);
        public virtual void StartGame()
        {
            // Resets to the parent's origin, so every game starts from the same local spot.
            this.transform.localPosition = Vector3.zero;
        }

        public virtual void IsJumping(int isJump)
        {
            // Only 1 sets the flag; 0, 2 or any other value clears it.
            isJumping = isJump == 1;
        }

        public virtual void SetAnimationSpeed(float speed)
        {
        }

        public virtual float GetRotate()
        {
            return 0f;
        }
    }
}
