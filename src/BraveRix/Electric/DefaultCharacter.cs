/*
 * Drives a player character's visuals: each frame it eases the main transform toward a target 2D
 * rotation unless a jump is running, and turns the shadow relative to the player's dynamic light.
 * Idle, Move, Jump and Die forward to optional Lua handlers bound by AttachLua, and exceptions in
 * these methods are logged, not rethrown. Jumps and deaths use scale tweens on this transform as
 * timers. A death that is not completed leaves its callback pending until DeadParticleEmit runs
 * it.
 */
using System;
using DG.Tweening;
using LuaInterface;
using UnityEngine;

namespace BraveRix.Electric
{
    public class DefaultCharacter : Character
    {
        public PlayerController player;

        public FaceDirection faceDirection = FaceDirection.DOWN;

        public Transform playerMain;
        public Transform playerEfx;
        public Transform playerShadow;

        public int moveParticleEmit = 3;
        [Space(10f)] public ParticleSystem moveParticle;

        public int jumpParticleEmit = 32;
        [Space(10f)] public ParticleSystem jumpParticle;

        public float jumpScale = 2f;
        public float normalScale = 1f;

        public int deadParticleEmit = 64;
        [Space(10f)] public ParticleSystem deadParticle;

        [Space(10f)] public float totalTimeRotate = 0.1f;
        /// <summary>
        /// Counts up from zero after each SetDirector call; once it reaches totalTimeRotate, Update
        /// snaps straight to newRotate.
        /// </summary>
        private float elapsedTimeRotate;

        private float newRotate;
        private float currRotate;

        private Action actionOnDie;

        private LuaTable luaSelf;
        private LuaFunction onIdle, onMove, onJump, onDie;

        public void Update()
        {
            // While jumping, the rotation and its elapsed time are left untouched, so the easing
            // picks up where it stopped.
            if (!isJumping)
            {
                if (elapsedTimeRotate < totalTimeRotate)
                {
                    elapsedTimeRotate += Time.deltaTime;
                    // Elapsed time is added before the lerp, so with currRotate 0, newRotate 90
                    // and totalTimeRotate 0.1, a 0.05 s frame gives 45 degrees.
                    float angle = Mathf.Lerp(currRotate, newRotate, elapsedTimeRotate / totalTimeRotate);

                    playerMain.SetRotation2D(angle);
                }
                else
                    playerMain.SetRotation2D(newRotate);
            }

            if (player != null)
            {
                // The Unity bool check also fails once the shadow object has been destroyed.
                if (playerShadow)
                    LookAt2D(playerShadow, player.dynLight.transform, 10f, faceDirection);
            }
        }

        private void OnDestroy()
        {
            if (luaSelf != null)
            {
                luaSelf.Dispose();
                luaSelf = null;
            }

            DeattachLua();

            // Stops any running jump or die scale tween so its callbacks do not fire after
            // destruction.
            transform.DOKill();
        }

        public void AttachLua(LuaTable luaObject)
        {
            luaSelf = luaObject;
            // Handlers may be absent; each call site checks for null first.
            onIdle = luaSelf.GetLuaFunction("OnIdle");
            onMove = luaSelf.GetLuaFunction("OnMove");
            onJump = luaSelf.GetLuaFunction("OnJump");
            onDie = luaSelf.GetLuaFunction("OnDie");
        }

        public void DeattachLua()
        {
            luaSelf = null;
            onIdle = null;
            onMove = null;
            onJump = null;
            onDie = null;
        }

        public override void StartGame()
        {
            base.StartGame();
            transform.localPosition = Vector3.zero;
            isJumping = false;
            newRotate = 0f;
            elapsedTimeRotate = 0f;

            Idle();
        }

        public override void Idle()
        {
            try
            {
                transform.SetLocalY(0f);

                if (onIdle != null)
                    onIdle.Call(luaSelf);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public override void Move()
        {
            try
            {
                if (onMove != null)
                    onMove.Call(luaSelf);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public override void Jump(float time, Action onCompleted)
        {
            try
            {
                isJumping = true;
                // Cancels a scale tween still running, so two tweens never fight over the scale.
                transform.DOKill();
                // The jump time is split evenly, e.g. time 0.6 gives 0.3 s up to jumpScale and 0.3
                // s back to normalScale.
                transform.DOScale(jumpScale, time * 0.5f).OnComplete(delegate
                {
                    transform.DOScale(normalScale, time * 0.5f).OnComplete(() =>
                    {
                        if (!player.isPause)
                            Move();
                        // Cleared before onCompleted runs, so the callback already sees the jump
                        // as over; onCompleted must not be null.
                        isJumping = false;
                        onCompleted.Invoke();
                    });
                });

                if (onJump != null)
                    onJump.Call(luaSelf);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public override void Die(bool isCompleted, float delayTime = 2f, Action onCompleted = null)
        {
            try
            {
                // For a death that is not completed, onCompleted is stored only after delayTime,
                // so an earlier DeadParticleEmit call does not run it.
                transform.DOScale(normalScale, delayTime).OnComplete(() =>
                {
                    if (!isCompleted)
                        actionOnDie = onCompleted;
                });

                if (isCompleted)
                {
                    // A completed run moves the character onto the map's end piece, if there is
                    // one.
                    MapChild mEnd = Helper.mapRegenaration.GetEnd();
                    if (mEnd != null)
                        transform.position = mEnd.transform.position;
                }

                if (onDie != null)
                    onDie.Call(luaSelf, isCompleted);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public void DeadParticleEmit()
        {
            if (deadParticle)
                deadParticle.Emit(deadParticleEmit);

            if (actionOnDie != null)
            {
                // Runs the pending death callback once, then clears it so later emits do not
                // repeat it.
                actionOnDie.Invoke();
                actionOnDie = null;
            }
        }

        public override void SetDirector(float rotate)
        {
            // Snapping to the previous target first makes the new ease start from that target even
            // if the last ease was unfinished.
            playerMain.SetRotation2D(newRotate);
            currRotate = playerMain.GetRotation2D();

            newRotate = rotate;
            elapsedTimeRotate = 0f;
        }

        public override void SetMoveParticleCollisionEnable(bool enable)
        {
        }

        public override void SetAnimationSpeed(float speed)
        {
        }

        /// <summary>
        /// Values are degree offsets subtracted from the angle toward the target in LookAt2D.
        /// </summary>
        public enum FaceDirection
        {
            UP = 270,
            DOWN = 90,
            LEFT = 180,
            RIGHT = 0
        }

        void LookAt2D(Transform face, Transform taget, float speed, FaceDirection direction)
        {
            var vectorToTarget = taget.position - face.position;

            float angle = Mathf.Atan2(vectorToTarget.y, vectorToTarget.x) * Mathf.Rad2Deg;

            // A target straight to the right gives angle 0, so with DOWN the goal rotation is -90
            // degrees.
            var q = Quaternion.AngleAxis(angle - (int)direction, Vector3.forward);

            // The Slerp fraction depends on frame time, e.g. about 0.167 per frame at 60 fps with
            // speed 10, so the turn closes in gradually.
            face.rotation = Quaternion.Slerp(face.rotation, q, Time.deltaTime * speed);
        }

        public override float GetRotate()
        {
            // Returns the target angle, not the eased angle currently shown.
            return newRotate;
        }
    }
}
