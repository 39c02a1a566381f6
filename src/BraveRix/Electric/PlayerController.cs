/*
 * Runs a tap-to-turn player that moves forward every frame, steers toward the next action point
 * supplied by the map generator, and dies when a periodic raycast no longer finds a tagged road
 * collider under it. A tap either starts the game in step with the music or advances to the next
 * action. An advancing tap scores by distance to the action point, records tap timing for latency
 * correction, snapshots counters at star actions and may zoom or rotate the camera. EnableTouch
 * resets or reborns the player at a star or best-progress point and sets isCanTouch, which every
 * tap needs. Die caps progress, stops the music and hands the result to the Lua OnEndGame
 * callback. Lua callbacks bound by AttachLua run at start, tap, perfect check, frame, reset and
 * end, and share values through the Lua monitorData table.
 */
using QRCode;
using LuaInterface;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace BraveRix.Electric
{
    /// <summary>
    /// Awake must run before the other methods, because it creates the action states and lists that
    /// they read without null checks. nextAction stays null until EnableTouch fetches it from the
    /// map.
    /// </summary>
    public class PlayerController : MonoBehaviour
    {
        [HideInInspector]
        public    bool              isStart;           // set to true, when first action trigger
        [HideInInspector]
        public    bool              isCanTouch;            // lock touch on complete, die...
        [HideInInspector]
        public    bool              isHighScore;
        [HideInInspector]
        public    bool              isPause;             // used only for pause
        [HideInInspector]
        public    bool              isCompleted;     // used to stop first frame by Die function
        /// <summary>
        /// Tunes the camera math in the tap handler. Level 1 gives levelLeftOff 3.5, rotation
        /// factor 1 and minimum zoom (5-1)*0.8+0.6 = 3.8. Level 2 gives 3, 2 and 3.0.
        /// </summary>
        public int smoothCameraLevel = 1;
        [Header ("Light Settings")]
        public DynamicLight2D.DynamicLight  dynLight;
        /// <summary>
        /// Passed to character.Die, used as the delay before trails are killed, and used as the
        /// music stop delay when the run is not completed.
        /// </summary>
        public float   timeDelayDie     = 1.5f;
        [HideInInspector]
        public bool moveEfxOnlyPerfect = true;
        /// <summary>
        /// Offset from the player position, reapplied to the light every frame in MovementUpdate
        /// and on reborn.
        /// </summary>
        public Vector3 dynLightPoint  = new Vector3(3f, 6f, 0f);
        public bool isSupportLightEffect = true;
        [Header ("Character Settings")]
        [HideInInspector]
        public    float             speed           = 1f;              // speed
        /// <summary>
        /// Below 20% progress, a tap farther than this from a non-star next point is ignored.
        /// </summary>
        private   float             minDistanceForTouch    = 4f;
        /// <summary>
        /// Tap offsets recorded within this range are averaged in Die into autoLatencyForUser,
        /// which shifts the next start.
        /// </summary>
        public float       autoLatencyBound    = 0.35f;           // bound for recording tap latency
        [HideInInspector]
        public    DefaultCharacter  character;                        // ref to character
        /// <summary>
        /// Only index is used: the furthest action index reached over non-reset reborns, which caps
        /// the progress-based reborn point.
        /// </summary>
        PlayerState             bestAction;                     // saved data at that point
        /// <summary>
        /// Snapshot of currAction taken at each accepted tap. Die reads its isJump to decide on the
        /// short post-death glide.
        /// </summary>
        public    PlayerState       lastAction;                     // saved data at that point
        /// <summary>
        /// After a tap, point holds the player's real position rather than the map point, so
        /// steering starts from where the player actually was.
        /// </summary>
        public    PlayerState       currAction;                     // current-action
        /// <summary>
        /// Null once the map has no more actions, and movement then heads for the map end object
        /// instead.
        /// </summary>
        public    PlayerState       nextAction;
        /// <summary>
        /// Set to the star count at death and passed to GetMapAtStar when reborning at a star.
        /// </summary>
        public int savePointAtStar;                  // point that use to reborn player at star
        public int mapCount;
        [HideInInspector]
        public bool waitForPause;
        // logic variables
        private   int               perfectCount;
        /// <summary>
        /// The *Saving fields are snapshots taken at star actions and restored by EnableTouch, so a
        /// reborn resumes the score from the last star.
        /// </summary>
        private   int               perfectCountSaving;
        private   int               star;
        private int                 scoreSaving;
        private   int               actionCount;
        private   int               actionCountSaving;
        /// <summary>
        /// Seconds of play, advanced in MovementUpdate. A reborn sets it from the chosen map's
        /// atTime.
        /// </summary>
        private   float             elapsedTime;
        private   float             totalTime;
        // determine game
        public    float             process;            // process percentage, elapsedTime / totalTime
        /// <summary>
        /// Highest process seen at non-reset reborns. It is cleared by nothing here.
        /// </summary>
        private   float             bestProcess;
        private   float             perfectRate;
        private   List<PlayerTrail> currTrails;         // use to fade out trail on collision with wall, camera
        /// <summary>
        /// Handle of the raycast loop started by StartGame, kept so Die and OnDisable can stop it.
        /// </summary>
        private   Coroutine         checkingAliveCoroutine; // used to stop
        // ref helper
        private   Vector3 currentVelocity;              // part of lerp
        private   MapChild lastMapChild;
        /// <summary>
        /// When true, Update keeps moving the player for 0.05 s after death even though isStart is
        /// false.
        /// </summary>
        private   bool waitForDie;
        /// <summary>
        /// Counted down every frame without a floor. EnableTouch proceeds only once it is at or
        /// below zero, or on reset.
        /// </summary>
        private   float             rebornDelayTime = 0f;
        // variables for detecting latency
        public List<float> tapOffsetList;
        /// <summary>
        /// Added to MusicController.latency to get the start offset. A negative sum starts the game
        /// before the music.
        /// </summary>
        public float autoLatencyForUser = 0f;
        // fields for auto correct
        private float anglePerfect;
        private float angleReal;
        private float elapsedToCorrectRoad = 0f;
        public float timeToCorrentRoad = 1f;
        /// <summary>
        /// Per-track value from GameLevelHelper, shrunk per star using deltaLevels in thousandths.
        /// </summary>
        private float maxTimeToCorrect = 1f;
        private float[] deltaLevels;
        // perfect rank
        public int perfectRank = 5;
        private int currentScore = 0;
        private int currentPerfectRank = 0;
        /// <summary>
        /// Highest rank reached this run, clamped to 5 and cleared by SetPerfectRank(-1).
        /// </summary>
        public int maxPerfectRanksInGame = 0;
        private int currentRank = 0;
        private float[] perfectRanks = new float[] {1, 2, 5, 10, 20, 50};
        // xLua
        LuaTable                    luaSelf;
        LuaFunction                 onActionInTouch;
        LuaFunction                 onReset;
        LuaFunction                 onStartGame;
        LuaFunction                 onEndGame;
        LuaFunction                 checkCanPlay;
        LuaFunction                 onCheckPerfect;
        LuaFunction                 onUpdate;
        //custom
        LuaTable                    luaMonitorData;
        

        /// <summary>
        /// Unity calls Awake before OnEnable, so these objects exist before any tap or reset can
        /// reach them.
        /// </summary>
        void Awake()
        {
            // new instances
            bestAction = new PlayerState();
            currAction = new PlayerState();
            lastAction = new PlayerState();
            currTrails = new List<PlayerTrail>();
            tapOffsetList = new List<float>();
        }

        void OnEnable()
        {
            
        }

        void OnDisable()
        {
            if (checkingAliveCoroutine != null)
            {
                StopCoroutine (checkingAliveCoroutine);             // coroutine will be stop, because of deactive behaiver
            }
        }

        /// <summary>
        /// Moves only while the game runs unpaused or during the post-death glide. rebornDelayTime
        /// ticks down in every frame regardless.
        /// </summary>
        void Update()
        {
            if ((isStart && !isPause) || waitForDie)
            {
                MovementUpdate();                                   // required by die
            }
            rebornDelayTime -= Time.deltaTime;
        }

        void OnDestroy()
        {
            // Drops the Lua references so no callback runs after the object is gone.
            DeattachLua();
        }
        #region - XLua -
        /// <summary>
        /// Looks up each callback by name once, so a callback the Lua side does not define leaves
        /// its field unusable and that call site is skipped.
        /// </summary>
        public void AttachLua(LuaTable luaObject)
        {
            luaSelf            = luaObject;
            onActionInTouch    = luaSelf.GetLuaFunction("OnActionInTouch");
            onReset            = luaSelf.GetLuaFunction("OnReset");
            onStartGame        = luaSelf.GetLuaFunction("OnStartGame");
            onEndGame          = luaSelf.GetLuaFunction("OnEndGame");
            checkCanPlay       = luaSelf.GetLuaFunction("CheckCanPlay");
            onCheckPerfect     = luaSelf.GetLuaFunction("OnCheckPerfect");
            onUpdate           = luaSelf.GetLuaFunction("OnUpdate");
            //custom
            luaMonitorData      = luaSelf["monitorData"] as LuaTable;
        }

        public void DeattachLua()
        {
            onActionInTouch  = null;
            onReset          = null;
            onStartGame      = null;
            onEndGame        = null;
            checkCanPlay     = null;
            onCheckPerfect   = null;
            onUpdate         = null;
            //custom
            luaMonitorData   = null;
            luaSelf          = null;
        }
        #endregion

        #region - Player Action -
        /// <summary>
        /// Public entry point for the touch input.
        /// </summary>
        public void TouchHandle()
        {
            PlayerActionInTouch();
        }

        /// <summary>
        /// Checks run in order: a loading map, locked or paused touch, not-yet-started game (the
        /// tap only starts it), the first 0.2 s, and a next action that is not a jump.
        /// </summary>
        void PlayerActionInTouch()
        {
            if (Helper.mapRegenaration && Helper.mapRegenaration.isLoading)
            {
                return; 
            }

            if (!isCanTouch || isPause)
            {
                return;
            }

            // The starting tap is not scored and does not consume an action.
            if (!isStart)
            {
                StartCoroutine(StartGameAfterMusic());
                return;
            }

            if (elapsedTime <= 0.2)
            {
                return;
            }

            // Accepts the tap only if the next action's map type is JUMP or later in enum order,
            // or if it is flagged as a jump.
            if (nextAction == null || (nextAction.mapType < MapType.JUMP && !nextAction.isJump))
            {
                return;
            }

            // Restarts the steering blend for the new segment.
            elapsedToCorrectRoad = 0f;

            Vector3 nextPoint = nextAction.point;
            Vector3 dpt = nextPoint - transform.position;
            float range = dpt.magnitude;

            if (process < 20f && range > minDistanceForTouch && !nextAction.isStar)
            {
                return;
            }

            // pointBonus is 1 when the player is within pointBonusRange of the action point and 0
            // otherwise. It counts as a perfect.
            int pointBonus = GetBonusByRange (range);
            perfectCount += pointBonus;

            // Captured before currAction is overwritten, so camera moves follow the flag of the
            // action just completed.
            bool isCameraAction = currAction.isCamera;

            // Offset is positive when late: atTime 10.00 s and elapsedTime 10.05 s store 0.05.
            if (range <= autoLatencyBound)
            {
                tapOffsetList.Add(elapsedTime - nextAction.atTime);
            }

            // save current action data
            nextAction.CopyTo (currAction);
            currAction.point = transform.position;
            currAction.CopyTo (lastAction);

            if (currAction.isJump)
            {
                Jump (0.3f);
            }

            // A star action snapshots the counters for reborn. The star counter rises only if the
            // next point is not more than 1 unit below the player.
            if (currAction.isStar)
            {
                perfectCountSaving = perfectCount;
                actionCountSaving  = actionCount;
                scoreSaving = currentScore;
                if (nextPoint.y - transform.position.y > -1)
                {
                    star++;
                    // For example, maxTimeToCorrect 1 and a deltaLevels entry of 200 give 1 -
                    // 1*200*0.001 = 0.8 s. deltaLevels comes from StartGame.
                    timeToCorrentRoad = maxTimeToCorrect - (maxTimeToCorrect * deltaLevels[Mathf.Clamp(star, 0, deltaLevels.Length - 1)] * 0.001f);
                    Debug.Log("timeToCorrentRoad: " + timeToCorrentRoad);
                }
            }

            // Runs half a second later on this behaviour's coroutines, and CheckPerfect then
            // counts this action.
            DelayedCall(0.5f, () => {
                CheckPerfect();
            });

            SetPerfectRank(pointBonus);

            // move camera
            if (GameLevelHelper.Active)
            {
                // Integer 0..7 over the song: elapsed 30 s of 100 s gives floor(2.1) = 2. As an
                // int, the >= 1.75 test means 2 or more.
                var difficult = Mathf.FloorToInt(elapsedTime * 7f / totalTime);

                var levelLeftOff = (8 - smoothCameraLevel) * 0.5f;
                var dy = smoothCameraLevel == 1 ? 1 : 2;
                var minOrthographicSize = ((5 - smoothCameraLevel) * 0.8f) + 0.6f;

                if (difficult >= 1.75f)
                {
                    // Zoom chance: with difficult 2, normal mode and level 1, extend is 0.6, and a
                    // roll in [0,18] hits when it is at most 2.6.
                    float roll = Random.Range(0f, 20 - difficult);
                    float extend = Config.gameConfig.easyMode ? (0.075f * (Config.curTrack.level - 1)) : (0.6f * smoothCameraLevel);
                    if (roll <= difficult + extend)
                    {
                        // The zoom size 6-1.5*difficult is clamped between the level minimum and
                        // 4. With difficult 2 the value 3 becomes 3.8 at level 1.
                        CameraFollow.instance.SetZoom(Mathf.Clamp(6f - (difficult * 1.5f), minOrthographicSize, 4F), false);
                    }
                }

                // Rotates by ±45 degrees with random sign. When difficult exceeds levelLeftOff and
                // the level is not 1, the angle doubles to ±90.
                if (isCameraAction)
                {
                    var rotateDirection = (Random.Range(0, 2) == 0 ? -1 : 1);
                    float angle = 45 * rotateDirection * (difficult > levelLeftOff ? dy : 1);
                    CameraFollow.instance.SetRotate(angle, Mathf.Clamp(6f - (difficult * 1.5f), minOrthographicSize, 4));
                }
            }
            else
            {
                // This branch applies zoom and rotation together through Change, on the same
                // random roll and for any action.
                var difficult = Mathf.FloorToInt(elapsedTime * 7f / totalTime);
                float roll = Random.Range(0f, 20 - difficult);

                var levelLeftOff = (8 - smoothCameraLevel) * 0.5f;
                var dy = smoothCameraLevel == 1 ? 1 : 2;
                var minOrthographicSize = ((5 - smoothCameraLevel) * 0.8F) + 0.6f;

                if (difficult >= 1.75f)
                {
                    float extend = Config.gameConfig.easyMode ? (0.075f * (Config.curTrack.level - 1)) : (0.6f * smoothCameraLevel);

                    var rotateDirection = (Random.Range(0, 2) == 0 ? -1 : 1);
                    float angle = 45 * rotateDirection * (difficult > levelLeftOff ? dy : 1);

                    if (roll <= difficult + extend)
                    {
                        CameraFollow.instance.Change(Mathf.Clamp(6f - (difficult * 1.5f), minOrthographicSize, 4), angle);
                    }
                }
            }
            
            // Advances the map cursor. A null result means no actions remain.
            nextAction = Helper.mapRegenaration.GetNextAction();

            var director = Vector3.zero;
            if (nextAction != null)
            {
                director = nextAction.point - currAction.point;
                mapCount = nextAction.index;
            }
            else
            {
                var endObject = Helper.mapRegenaration.GetEnd();
                if (endObject != null)
                {
                    dpt = endObject.transform.position - currAction.point;
                    director = dpt.normalized;
                }
            }

            // Atan2 measures from +x, and subtracting 90 makes straight up read as 0 for the
            // character's facing.
            float directorAngle = Mathf.Atan2(director.y, director.x) * Mathf.Rad2Deg - 90;
            character.SetDirector(directorAngle);

            if (onActionInTouch != null)
            {
                // update monitor data for xlua
                if (luaMonitorData != null)
                {
                    luaMonitorData["perfectCount"] = perfectCount;
                    luaMonitorData["currScore"] = currentScore;
                    luaMonitorData["starCount"] = star;
                    // With an OnUpdate callback present, these three values are written every
                    // frame in MovementUpdate instead.
                    if (onUpdate == null)
                    {
                        luaMonitorData["process"] = process;
                        luaMonitorData["elapsedTime"] = elapsedTime;
                        luaMonitorData["totalTime"] = totalTime;
                    }
                    luaMonitorData["totalActions"] = Helper.mapRegenaration.GetTotalActionCount();
                    luaMonitorData["remainingActions"] = Helper.mapRegenaration.GetRemainingActionCount();
                    luaMonitorData["currActionIsStar"] = currAction.isStar;
                    luaMonitorData["currActionIsJump"] = currAction.isJump;
                    luaMonitorData["currActionIndex"] = currAction.index;
                    luaMonitorData["currActionPoint"] = nextPoint;
                    luaMonitorData["playerPoint"] = currAction.point;
                    luaMonitorData["playerToActionRange"] = range;
                    luaMonitorData["mapCount"] = mapCount;
                    // Reports the per-tap result, true when this tap earned the point bonus.
                    luaMonitorData["isPerfect"] = pointBonus == 1 ? true : false;
                    luaMonitorData["currPerfectRank"] = currentPerfectRank;
                    luaMonitorData["currRank"] = currentRank;
                }
                onActionInTouch.Call(luaSelf);
            }
        }

        /// <summary>
        /// Strict comparison: a range exactly equal to pointBonusRange earns 0.
        /// </summary>
        private int GetBonusByRange(float range)
        {
            if (range < Config.gameConfig.pointBonusRange)
            {
                return 1;
            }
            return 0;
        }
        #endregion

        #region - Game Handle -
        /// <summary>
        /// Starts play in step with the music. It lets Lua veto the start, then waits for whichever
        /// of game time and music time must lead, checking every 0.1 s.
        /// </summary>
        IEnumerator StartGameAfterMusic()
        {
            if (!CheckCanPlay())
            {
                yield break;
            }

            tapOffsetList?.Clear();

            // Blocks further taps while waiting for the music. Every exit that starts or abandons
            // the start sets it back to true.
            isCanTouch = false;
            float startOffset = MusicController.latency + autoLatencyForUser;

            var wait0dot1s = new WaitForSeconds(0.1f);
            character.Move();

            // With a negative offset the game starts at once and the music follows. Offset -0.3
            // starts the music once elapsedTime reaches 0.3.
            if (startOffset < 0)
            {
                isStart = true;
                isCanTouch = true;
                StartGame();
                while (elapsedTime + startOffset < 0)
                {
                    yield return wait0dot1s;
                }
                MusicController.Play(elapsedTime, false, 0.25f);
                yield break;
            }
            else
            {
                MusicController.Play(elapsedTime, false, 0.25f);
            }

            // With a positive offset the music plays first. If it stops before reaching
            // elapsedTime+offset, touch is re-enabled without starting.
            while (MusicController.TimeReal < elapsedTime + startOffset)
            {
                if (!MusicController.IsRealPlaying)
                {
                    isStart = false;
                    isCanTouch = true;
                    yield break;
                }
                
                yield return wait0dot1s;
            }

            if (MusicController.IsRealPlaying)
            {
                isStart = true;
                isCanTouch = true;
                StartGame();
            }
        }

        /// <summary>
        /// Clears the run flags and launches the raycast loop. It then derives the correction time
        /// from the track and the current star count, falling back to 1 s when that time is zero or
        /// less.
        /// </summary>
        void StartGame()
        {
            process = Mathf.Clamp((elapsedTime * 100) / totalTime, 0f, 100f);
            SpawnTrail();
            isPause = false;
            isCompleted = false;
            waitForDie = false;
            checkingAliveCoroutine = StartCoroutine(CheckRaycastWhileMovement());   // first calling

            maxTimeToCorrect = GameLevelHelper.GetAutoCorrect(Config.curTrack.index);
            elapsedToCorrectRoad = 0f;

            deltaLevels = GameLevelHelper.GetDeltaLevels();

            timeToCorrentRoad = maxTimeToCorrect - (maxTimeToCorrect * deltaLevels[Mathf.Clamp(star, 0, deltaLevels.Length - 1)] * 0.001f);
            if (timeToCorrentRoad <= 0)
            {
                timeToCorrentRoad = 1f;
            }

            if (onStartGame != null)
            {
                onStartGame.Call(luaSelf);
            }
        }

        /// <summary>
        /// Ends the run in order: latency learning, the final perfect check, capped progress, death
        /// effects, music stop with the Lua end callback, then flag and coroutine shutdown.
        /// </summary>
        void Die()
        {
            // Becomes the user latency correction for the next start.
            if (tapOffsetList.Count > 0)
            {
                autoLatencyForUser = tapOffsetList.Average();
            }

            // Also increments actionCount before the progress is recomputed below.
            CheckPerfect();

            // calculate process
            process = Mathf.Clamp((elapsedTime * 100) / totalTime, 0f, 100f);
            if (!isCompleted && process >= 100f)
            {
                process = 99f;
            }

            // update process
            try
            {
                // Without enough stars, progress is held one point below each checkpoint. With
                // checkpoints 30 and 60, star 0 and process 45, it becomes 29.
                if (this.star <= 0 && process >= Helper.mapRegenaration.realCheckpointProcess[0])
                {
                    process = Helper.mapRegenaration.realCheckpointProcess[0] - 1f;
                }

                if (this.star <= 1 && process >= Helper.mapRegenaration.realCheckpointProcess[1])
                {
                    process = Helper.mapRegenaration.realCheckpointProcess[1] - 1f;
                }
            }
            catch (System.Exception ex)
            {
                this.star = 0;
                Debug.Log("PlayerController Die throw ex 1: " + ex.Message + " " + ex.StackTrace);
            }
            
            int starAtDeath = this.star;
            // This star count is read by EnableTouch as the reborn checkpoint.
            savePointAtStar = starAtDeath;
            float processTemp = process;
            try
            {
                if (starAtDeath > 0)
                {
                    processTemp = Mathf.Max(Config.gameConfig.pointStar[starAtDeath - 1], process);
                }
            }
            catch (System.Exception ex)
            {
                this.star = 0;
                Debug.Log("ProcessTemp" + processTemp + " PlayerController Die throw ex 2: " + ex.Message + " " + ex.StackTrace);
            }

            // The callback shakes the camera for 1 second.
            character.Die(isCompleted, timeDelayDie, () => {
                CameraFollow.instance.transform.DOShakePosition(1, 1, 10, 90, false, true);
            });

            // Trails are killed only after the death delay, and the list is emptied so a later run
            // starts clean.
            DOVirtual.DelayedCall(timeDelayDie, () =>
            {
                foreach (var trail in currTrails)
                {
                    if (trail)
                    {
                        trail.Kill(true);
                    }
                }
                currTrails.Clear();
            });

            // Turns off touch input until EnableTouch turns it back on.
            Helper.EnableEasyTouch(false);

            // if last action is not jump, still continue to move in short time
            if (!lastAction.isJump)
            {
                // Lets the player glide for 0.05 s unless the last action was a jump.
                waitForDie = true;
                DOVirtual.DelayedCall(0.05f, () =>
                {
                    waitForDie = false;
                });
            }

            float delayCallBeforeStop = timeDelayDie;

            // A completed run stops the music almost at once and reports 1.5 s after the stop. A
            // failed run waits timeDelayDie and reports at the stop.
            if (isCompleted)
            {
                delayCallBeforeStop = 0.01f;
            }

            // stop music play
            MusicController.Stop(() => {
                if (isCompleted)
                {
                    DOVirtual.DelayedCall(1.5f, () =>
                    {
                        if (onEndGame != null)
                        {
                            onEndGame.Call(luaSelf, isCompleted);
                        }
                    });                    
                }
                else
                {
                    if (onEndGame != null)
                    {
                        onEndGame.Call(luaSelf, isCompleted);
                    }
                }
            }, true, delayCallBeforeStop);

            // isCanTouch stays false until EnableTouch runs, so taps after death are ignored.
            isStart       = false;
            isCanTouch    = false;
            isHighScore   = false;
            if (checkingAliveCoroutine != null)                   // stop coroutine when player is died
            {
                StopCoroutine(checkingAliveCoroutine);
            }
        }

        /// <summary>
        /// Pausing freezes movement through isPause, and taps are refused until Resume.
        /// </summary>
        public void Pause()
        {
            waitForPause = false;
            isPause = true;
            MusicController.Pause(true);
            character.Idle();
        }

        public void Resume()
        {
            isPause = false;
            MusicController.Pause(false);
            character.Move();
        }

        /// <summary>
        /// Resets or reborns the player. isReset clears all counters and reborns at the start.
        /// Otherwise isAtStar picks the last star, or the further of the best-progress point and
        /// the star point. The reborn delay absorbs repeated calls within 0.5 s, except on reset.
        /// </summary>
        public void EnableTouch(bool isReset, bool isAtStar = true)
        {
            if (rebornDelayTime <= 0 || isReset)
            {
                rebornDelayTime = 0.5f;     // avoid multi-call, because OnCompleted of last action will call this too
                Helper.EnableEasyTouch(true);
                if (isReset)
                {
                    savePointAtStar  = 0;
                    perfectCount     = 0;
                    actionCount      = 0;
                    perfectCountSaving = 0;
                    actionCountSaving = 0;
                    scoreSaving = 0;
                    star             = 0;
                    SetPerfectRank(-1);
                    bestAction.index = 0;            // reset
                }
                else
                {
                    // Raised only when the run that just ended went further.
                    if (bestProcess < process)
                        bestProcess      = process;
                    if (bestAction.index < lastAction.index)
                        bestAction.index = lastAction.index;
                }
                
                currentVelocity  = Vector3.up;
                lastMapChild     = null;
                isCanTouch       = true;
                isStart          = false;
                isPause          = false;
                waitForPause     = false;
                // Reborn leaves the game idle with touch allowed, and the next tap starts it.
                character.StartGame();
                int   bestActionCount = 0;
                MapChild bestMap = null;

                // determine reborn position
                if (isAtStar)
                {
                    bestMap = Helper.mapRegenaration.GetMapAtStar(savePointAtStar, out bestActionCount);
                }
                else
                {
                    int   processActionCount = 0;
                    // bestProcess is a percentage, so 45 is passed as 0.45.
                    MapChild processMap = Helper.mapRegenaration.GetMapAtProcess(bestProcess * 0.01f, out processActionCount);
                
                    // A progress point past the furthest action reached is replaced by the map at
                    // that furthest index.
                    if (processActionCount > bestAction.index)
                    {
                        processMap = Helper.mapRegenaration.GetBestMapAtIndex(bestAction.index, out processActionCount);
                    }
                
                    if (star > 0)                                   // comparation index of bestAction with starActionCount
                    {
                        int   starActionCount = 0;
                        MapChild starMap = Helper.mapRegenaration.GetMapAtStar(this.savePointAtStar, out starActionCount);
                        // Keeps the star map when it lies further along than the progress map.
                        if (processActionCount < starActionCount)
                        {
                            bestActionCount = starActionCount;
                            bestMap = starMap;
                        }
                        else
                        {
                            bestActionCount = processActionCount;
                            bestMap = processMap;
                        }
                    }
                    else
                    {
                        bestActionCount = processActionCount;
                        bestMap = processMap;
                    }
                }

                // With no map, the player restarts at the origin at time 0.
                if (bestMap == null)
                {
                    this.transform.position = Vector3.zero;
                    this.elapsedTime         = 0;
                }
                else
                {
                    this.transform.position = bestMap.transform.position;
                    this.elapsedTime         = bestMap.playerState.atTime;
                }

                mapCount = bestActionCount + 1;
                // rebuild map
                Helper.mapRegenaration.Reborn (bestActionCount);
                // update current and next action
                if (bestActionCount == 0)
                {   
                    currAction.mapType = MapType.UP;    // set default
                    nextAction         = Helper.mapRegenaration.GetNextAction();
                }
                else
                {   // get real value from map
                    PlayerState nextTemp = Helper.mapRegenaration.GetNextAction();
                    currAction.mapType = nextTemp.mapType;
                    currAction.isJump  = nextTemp.isJump;
                    nextAction         = Helper.mapRegenaration.GetNextAction();
                }
                currAction.point       = this.transform.position;

                dynLight.transform.position = this.transform.position + dynLightPoint;

                // update camera
                CameraFollow.instance.SetRotate(-1, 1f);
                CameraFollow.instance.SetZoom(0.5f, true);

                // update data text
                totalTime     = Helper.mapRegenaration.midiDuration;
                // Refreshes progress for Lua. The actionCount it increments is overwritten by the
                // restored snapshot below.
                CheckPerfect();
                // Rebirth at the very start discards the star snapshots and restarts time.
                if (bestActionCount == 0)
                {
                    perfectCountSaving = 0;
                    actionCountSaving  = 0;
                    scoreSaving         = 0;
                    elapsedTime         = 0f;
                    star                = 0;
                }
                perfectCount  = perfectCountSaving;
                actionCount   = actionCountSaving;
                currentScore  = scoreSaving;

                if (nextAction != null)
                {
                    Vector3 director = nextAction.point - currAction.point;
                    float angle      = Mathf.Atan2 (director.y, director.x) * Mathf.Rad2Deg - 90;
                    character.SetDirector(angle);
                }
                else

                {
                    character.SetDirector(0);
                }
                // callback
                if (onReset != null)
                {  
                    // Lua receives whether this was a full reset and how many actions were
                    // skipped.
                    onReset.Call(luaSelf, isReset, bestActionCount);
                }
            }
        }

        /// <summary>
        /// Builds the frame's velocity. With no usable next point it heads toward the map end
        /// object or along currAction. Otherwise it folds the straight-line heading to within 45
        /// degrees of the current rotation and blends the angle over the correction time.
        /// </summary>
        void MovementUpdate()
        {
            currentVelocity = Vector3.up;
            if (nextAction == null || nextAction.point == Vector3.zero)
            {
                // get last map point
                if (!lastMapChild)
                {
                    lastMapChild = Helper.mapRegenaration.GetEnd();
                }

                if (lastMapChild != null)
                {
                    currentVelocity = (lastMapChild.transform.position - currAction.point).normalized;
                }
                else
                {
                    currentVelocity = currAction.GetVelocity();
                }
            }
            else
            {
                var perfectMove = (nextAction.point - currAction.point).normalized;
                anglePerfect = Mathf.Round(Mathf.Atan2 (perfectMove.y, perfectMove.x) * Mathf.Rad2Deg);
                angleReal    = currAction.GetRotate();
                // Folding example: anglePerfect 150 against angleReal 90 exceeds 135, so it
                // becomes 60.
                if (anglePerfect > angleReal + 45f)
                {
                    anglePerfect -= 90f;
                }

                if (anglePerfect < angleReal - 45f)
                {
                    anglePerfect += 90f;
                }

                var tPerfect = (elapsedToCorrectRoad / timeToCorrentRoad);
                // Lerp clamps t to 0..1. angleReal 90, anglePerfect 100 and t 0.5 give Lerp(90,
                // 80, 0.5) = 85.
                var angleRunning = Mathf.Lerp(angleReal, 2 * angleReal - anglePerfect, tPerfect);

                currentVelocity.Set(-Mathf.Cos(angleRunning * Mathf.Deg2Rad), Mathf.Sin(angleRunning * Mathf.Deg2Rad), 0);
            }

            // Time advances even during the post-death glide and after completion.
            elapsedTime = elapsedTime + Time.deltaTime;
            if (isCompleted)
            {
                currentVelocity = Vector3.zero;
            }
            // At speed 1 and 60 fps this moves about 1 unit per frame, in the transform's local
            // space.
            Vector3 moveVector    = (currentVelocity * speed * 60 * Time.smoothDeltaTime);
            transform.Translate (moveVector); 

            dynLight.transform.position = this.transform.position + dynLightPoint;

            // update xlua
            if (elapsedToCorrectRoad < timeToCorrentRoad)
            {
                elapsedToCorrectRoad += Time.smoothDeltaTime;
            }

            // Unlike the tap handler, this write does not check luaMonitorData for null.
            if (onUpdate != null)
            {
                luaMonitorData["process"] = process;
                luaMonitorData["elapsedTime"] = elapsedTime;
                luaMonitorData["totalTime"] = totalTime;
                onUpdate.Call();
            }
        }

        /// <summary>
        /// Checks every 0.05 s whether a collider with one of the three tags lies under the player,
        /// and ends with Die when none does. Reaching the start-tagged object late enough counts as
        /// completion.
        /// </summary>
        IEnumerator CheckRaycastWhileMovement()
        {
            int mapLayer        = LayerMask.GetMask ("Default");                   // global

            string mapTag       = "Tag 1";
            string jumpTag      = "Tag 2";
            string startTag     = "Tag 0";

            var wait0dot05s     = new WaitForSeconds(0.05f);

            while (true)
            {
                // return because not detec wall check while player is jumping
                if (character.isJumping)
                {
                    yield return wait0dot05s;
                    continue;
                }

                bool onRoad = false;
                // During a jump action the probe sits 0.1 of the velocity ahead of the player.
                Vector3 offset = currAction.isJump ? (currAction.GetVelocity() * 0.1f) : Vector3.zero;
                RaycastHit2D hit = Physics2D.Raycast (transform.position + offset, Vector3.zero, Mathf.Infinity, mapLayer);

                if (hit.collider != null)
                {
                    if (hit.collider.CompareTag(mapTag))
                    {
                        onRoad = true;
                        yield return wait0dot05s;
                    }
                    else if (hit.collider.CompareTag(jumpTag))
                    {
                        onRoad = true;
                        yield return wait0dot05s;
                    }
                    else if (hit.collider.CompareTag(startTag))
                    {
                        // A completed run needs the start object to be less than 0.25 above the
                        // player and more than 5 s of play. Completion sets star to 3 for the
                        // results.
                        onRoad = true;
                        Vector3 bestPos = hit.transform.position;
                        float y = transform.position.y;

                        if (bestPos.y - y < 0.25f && elapsedTime > 5f)
                        {
                            star = 3;

                            isCompleted = true;
                            Die();
                            CameraFollow.instance.SetZoom(1F, true);
                            yield break;
                        }
                        else
                        {
                            // Rechecks on the next frame rather than after 0.05 s while on the
                            // start object.
                            yield return null;
                        }
                    }
                }

                // While the x scale is above 1 the player survives even off the road, checked
                // again 0.05 s later. Otherwise, leaving every tagged collider ends the loop and
                // kills the player.
                if (transform.GetScaleX() > 1f || onRoad)
                {
                    if (!onRoad)
                    {
                        yield return wait0dot05s;
                    }
                    continue;
                }
                else
                {
                    break;
                }
            }

            // player die at here
            Die();
        }

        /// <summary>
        /// Counts one action and recomputes progress and perfect rate. For example, 8 perfects in
        /// 10 actions gives 80.
        /// </summary>
        private void CheckPerfect()
        {
            actionCount++;
            process      =  Mathf.Clamp((elapsedTime * 100) / totalTime, 0f, 100f);
            if (!isCompleted && process >= 100f)
            {
                process = 99f;
            }
            perfectRate  =  Mathf.Clamp((perfectCount * 100f) / actionCount, 0f, 100f);
            if (onCheckPerfect != null)
            {
                // update monitor data for xlua
                if (luaMonitorData != null)
                {
                    luaMonitorData["perfectRate"] = perfectRate;
                    luaMonitorData["actionCount"] = actionCount;
                    luaMonitorData["perfectCount"] = perfectCount;
                    luaMonitorData["process"] = process;
                    luaMonitorData["elapsedTime"] = elapsedTime;
                    luaMonitorData["totalTime"] = totalTime;
                }
                onCheckPerfect.Call(luaSelf);
            }
        }

        /// <summary>
        /// Lets Lua veto a start. Without the callback, play is always allowed.
        /// </summary>
        bool CheckCanPlay()
        {
            if (checkCanPlay != null)
            {
                return checkCanPlay.Invoke<bool>();
            }
            return true;
        }

        /// <summary>
        /// Move particles collide only above Normal graphics quality.
        /// </summary>
        public void CheckParticleCollision()
        {
            character.SetMoveParticleCollisionEnable(Config.gameConfig.graphicQuality > QualityStyle.Normal);
        }
        #endregion

        #region - Character cut -
        /// <summary>
        /// Converts jump distance to seconds at the frame movement rate. For example, a distance of
        /// 3 with offset 0.3 at speed 1 gives 3.3/60 = 0.055 s.
        /// </summary>
        void Jump(float offset)
        {
            var jumpTime = (MidiToGame.jumpDistance + offset) / (speed * 60);
            // On landing the jump flag clears, which lets the raycast loop's jump offset stop
            // applying.
            character.Jump(jumpTime, () => {
                currAction.isJump = false;
                SpawnTrail();
            });
            // Existing trails are killed at takeoff.
            for (int i = 0; i < currTrails.Count; i++)
            {
                currTrails[i].Kill(false);
            }
        }
        #endregion

        #region - Editor -
        void SpawnTrail()
        {
        }
        #endregion

        #region - Helper -
        /// <summary>
        /// The coroutine runs on this behaviour, so it stops if the object is disabled before the
        /// delay ends.
        /// </summary>
        void DelayedCall(float delay, System.Action action)
        {
            StartCoroutine(DoActionAfterDelay(delay, action));
        }

        IEnumerator DoActionAfterDelay(float delay, System.Action action)
        {
            // With no delay, the action runs at once inside StartCoroutine, before DelayedCall
            // returns.
            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }

            action();
        }

        /// <summary>
        /// Tracks score and the perfect streak tier. -1 clears everything for a new game. 0 is a
        /// miss that resets the streak and tier. 1 is a perfect.
        /// </summary>
        public void SetPerfectRank(int perfect = 0)
        {
            // awake at new game
            if (perfect == -1)
            {
                this.currentScore = 0;
                this.currentPerfectRank = 0;
                this.currentRank = 0;
                this.maxPerfectRanksInGame = 0;
                return;
            }

            // part of result
            this.currentScore += (perfect + 1);
            this.currentPerfectRank += perfect;

            if (perfect == 0)
            {
                this.currentRank = 0;
                this.currentPerfectRank = 0;
            }

            var tempRank = this.currentRank;
            // Searches upward from the current tier for the first threshold the streak has not
            // reached. With perfectRank 5 and a streak of 12, it stops at tier 2, because 12 < 25.
            for (; tempRank < perfectRanks.Length; tempRank++)
            {
                if (this.currentPerfectRank < perfectRank * perfectRanks[tempRank])
                {
                    break;
                }
            }

            // A streak at or above the last threshold (250 with perfectRank 5) leaves the tier
            // unchanged.
            if (tempRank >= perfectRanks.Length)
            {
                return;
            }

            if (tempRank == 0)
            {
                this.currentRank = 0;
                return;
            }

            // The reported rank is one below the tier index, so tier 2 is rank 1.
            var rank = Mathf.Min(tempRank - 1, 5);
            if (maxPerfectRanksInGame < rank)
            {
                maxPerfectRanksInGame = rank;
            }

            this.currentRank = tempRank;
        }

        /// <summary>
        /// The light moves only when it exists.
        /// </summary>
        public void SetDynLightPos(Vector3 pos)
        {
            if (dynLight)
            {
                // The stored value is an offset added to the player position, here and in later
                // frames.
                this.dynLightPoint = pos;
                this.dynLight.transform.position = this.transform.position + this.dynLightPoint;
            }
            
        }
        #endregion
    }
}
