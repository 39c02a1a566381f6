/*
 * Builds a level path from note data. A worker thread converts the notes into a list of player
 * states (mapCode). A coroutine then walks that list on the main thread, spawning pooled road
 * pieces, corners, jump borders and decorations, and queues each action piece for the player. Init
 * must run first so the pools exist, Loading drives generation, and Reborn rebuilds labels, star
 * checkpoints and the action queue from the spawned pieces. During play, either LateUpdate or the
 * DoUpdateRoad coroutine, chosen by onCoroutine, refreshes the pieces in a window around the
 * player's current piece count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Threading;
using System.Linq;
using Random = UnityEngine.Random;
using BraveRix.Electric;
using DG.Tweening.Core.Easing;

namespace BraveRix.Electric
{
    public class MapRegenaration : MonoBehaviour
    {
        /// <summary>
        /// Time of the last note; progress fractions and checkpoint percentages are measured
        /// against it.
        /// </summary>
        public float midiDuration;
        public MapPrefab mapPrefab;
        public Color defaultCheckpointColor;
        public Color doneCheckpointColor;
        /// <summary>
        /// Checkpoint percentages of song time, filled by Reborn and ending with 100;
        /// GetStarByProcess compares progress against them.
        /// </summary>
        public List<float> realCheckpointProcess;
        public PlayerController player;
        /// <summary>
        /// Written by the worker thread in Regenarate and read on the main thread only after the
        /// thread has signalled completion.
        /// </summary>
        public List<PlayerState> mapCode;
        /// <summary>
        /// Action pieces in path order; GetNextAction hands them out one at a time, and Reborn
        /// rebuilds the queue.
        /// </summary>
        public Queue<PlayerState> playerActionQueue;

        /// <summary>
        /// Used by GetMapAtProcess: a reborn piece needs at least this many road units before the
        /// next piece, converted to seconds with 60 × track speed.
        /// </summary>
        public int scaleCanBeReborn = 3;

        [SerializeField]
        private string tapString = "踢踏";

        [SerializeField]
        private bool onTrash = true;
        /// <summary>
        /// True selects the DoUpdateRoad coroutine for visibility updates and makes LateUpdate
        /// return early; false leaves the work to LateUpdate.
        /// </summary>
        private bool onCoroutine = true;

        private List<MapChild> allMaps;
        private List<TrashChild> allTrashes;
        /// <summary>
        /// Non-null while generation is in progress; both update paths skip their work while it is
        /// set.
        /// </summary>
        private Thread genThread;
        /// <summary>
        /// Running world position of the last action piece during generation.
        /// </summary>
        private Vector3 currPosGen = Vector3.zero;

        public bool isLoading = false;

        [SerializeField]
        private PlayerState lastCode;

        private int totalActions = 0;
        private int trashCount = 0;
        private int mapChildIndex;
        /// <summary>
        /// Player piece count seen by the last visibility pass; a pass runs only when it changes,
        /// and Reborn resets it to 0.
        /// </summary>
        private int preCount;

        public PlayerState GetNextAction()
        {
            // Returns null once the queue is empty, so callers must handle running out of actions.
            if (playerActionQueue.Any())
            {
                return playerActionQueue.Dequeue();
            }
            return null;
        }

        private void DelayedCall(float delay, Action action)
        {
            StartCoroutine(DoActionAfterDelay(delay, action));
        }

        /// <summary>
        /// A delay of zero or less runs the action in the same frame without yielding.
        /// </summary>
        private IEnumerator DoActionAfterDelay(float delay, System.Action action)
        {
            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }
            action();
        }

        void Awake()
        {
            // Collections are created here, so methods that use them cannot run before Awake.
            playerActionQueue = new Queue<PlayerState>();
            allMaps = new List<MapChild>();
            allTrashes = new List<TrashChild>();
        }

        public void ResetMap(bool resetPlayer) { }
        public void Init(Action onInitDone = null)
        {
            ResetMap(false);
            // onInitDone is passed to the sprite loader's callback; it is not tied to the pool
            // creation below.
            MapChild.LoadSprites(mapPrefab.name, () =>
            {
                onInitDone?.Invoke();
            });
            // Pool sizes: 100 road pieces, 30 corners, 30 jump borders and 50 per decoration
            // prefab.
            mapPrefab.childPrefab.CreatePool(100);
            mapPrefab.cornerPrefab.CreatePool(30);
            mapPrefab.jumpPrefab.CreatePool(30);
            for (int i = 0; i < mapPrefab.trashObjPrefabs.Length; i++)
            {
                mapPrefab.trashObjPrefabs[i].CreatePool(50);
            }
        }

        private void OnDisable()
        {
            StopCoroutine("DoUpdateRoad");
        }

        private void OnEnable()
        {
        }

        private void LateUpdate()
        {
            // Skipped while coroutine mode is on or while a map is being generated or loaded.
            if (onCoroutine || genThread != null || isLoading)
            {
                return;
            }
            int mapOffsetAppear = GetMapOffsetAppear();

            // Runs only when the player has moved to a new piece.
            if (preCount == player.mapCount) { return; }
            preCount = player.mapCount;
            mapChildIndex = player.mapCount + 1;
            // The window runs from offset + 15 pieces behind the player's next piece to offset + 7
            // ahead; pieces more than offset + 5 behind get Run(false, …). For example, with
            // mapCount 20 and offset 5, mapChildIndex is 21, the loop covers 1 to 32, and pieces
            // from 12 on get true.
            for (int i = mapChildIndex - mapOffsetAppear - 15; i < mapChildIndex + mapOffsetAppear + 7; i++)
            {
                // The bounds check keeps the window inside the list at the start and end of the
                // path.
                if (i >= 0 && i < allMaps.Count)
                {
                    allMaps[i].Run(i > mapChildIndex - mapOffsetAppear - 5, true);
                }
            }
        }

        public static int GetMapOffsetAppear()
        {
            return Config.gameConfig.mapOffsetAppear;
        }

        public IEnumerator Loading(List<NoteData> notes, Action<bool> actionOnDone)
        {
            // isLoading blocks both update paths until loading finishes.
            isLoading = true;
            bool onLoadDone = false;
            bool onLoadOk = false;
            // Null or empty input reports failure without starting a thread.
            if (notes == null || notes.Count <= 0)
            {
                isLoading = false;
                actionOnDone(false);
                yield break;
            }
            // The last note's time is taken as the song duration.
            midiDuration = notes.LastOrDefault().atTime;


            // The callback runs on the worker thread and only sets flags, because Unity objects
            // must not be touched off the main thread.
            Regenarate(notes, (onDone) =>
            {
                onLoadOk = onDone;
                onLoadDone = true;
            });
            // Polls once per frame until the worker thread sets the flag.
            while (!onLoadDone)
            {
                yield return null;
            }


            if (onLoadOk)
            {
                // The thread's work is done; clearing the reference lets the update paths run once
                // isLoading is also cleared.
                genThread = null;
                yield return DoRegenarate(actionOnDone);
            }
            else
            {
                // On failure genThread keeps its reference, so both update paths stay skipped
                // until a later successful load.
                actionOnDone(false);
            }
            isLoading = false;
        }

        private void Regenarate(List<NoteData> notes, Action<bool> actionOnDone)
        {
            // Config values are read on the main thread before the thread starts; speed falls back
            // to 0.1 when it is zero or negative.
            float speed = Config.gameConfig.minPlayerSpeed;
            if (speed <= 0) { speed = 0.1f; }

            int trackIndex = Config.curTrack.index;

            genThread = null;
            genThread = new Thread(() =>
            {
                try
                {
                    if (notes != null && notes.Count > 0)
                    {
                        // A Config.abTesting value of "B" selects MidiToStepsCodev2, which also
                        // takes the track index; any other value uses MidiToStepsCode.
                        mapCode = Config.abTesting != "B" ? MidiToGame.MidiToStepsCode(notes, Config.curTrack.speed, speed) : MidiToGame.MidiToStepsCodev2(notes, trackIndex, Config.curTrack.speed, speed);
                        actionOnDone(true);
                    }
                    else
                    {
                        actionOnDone(false);
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError(e.ToString());
                    actionOnDone(false);
                }
            });
            genThread.Start();
        }

        public IEnumerator DoRegenarate(Action<bool> actionOnDone)
        {
            // Piece spacing uses the current track speed.
            yield return DoRegenarate(Config.curTrack.speed, (onDone) =>
            {
                actionOnDone(onDone);
            });
        }

        private IEnumerator DoRegenarate(float speed, Action<bool> actionOnDone)
        {
            // Resets the queue and the starting state to time 0 heading UP, so the first piece's
            // road length is measured from time 0.
            playerActionQueue.Clear();
            lastCode = new PlayerState()
            {
                atTime = 0,
                mapType = MapType.UP
            };
            yield return DoRegenateMapAtLevel(0, Vector3.zero, speed, actionOnDone);
        }

        private IEnumerator DoRegenateMapAtLevel(int level, Vector3 pos, float speed, Action<bool> actionOnDone)
        {
            // Resets the decoration side alternation so each generation starts on the same side.
            trashCount = 0;
            for (int i = 0; i < mapCode.Count; i++)
            {
                // Yields one frame before indices 19, 39 and so on, spreading spawning over
                // several frames.
                if (i % 20 == 19)
                {
                    yield return null;
                }
                try
                {
                    GenarateMapAtIndex(i, speed);
                }
                catch (Exception ex)
                {
                    Debug.LogError($"{i} {ex.Message} at {ex.StackTrace}");
                    actionOnDone(false);
                    yield break;
                }
            }
            // Taken after all pieces are queued, so it counts every action piece.
            totalActions = playerActionQueue.Count;
            if (onCoroutine)
            {
                // Started by name so that StopCoroutine with the same name can stop it.
                StartCoroutine("DoUpdateRoad");
            }
            actionOnDone?.Invoke(true);
        }

        public void ClearAll()
        {
            // Recycling returns every spawned object to its pool; the lists are cleared only when
            // a prefab set exists.
            if (mapPrefab != null)
            {
                mapPrefab.childPrefab.RecycleAll();
                mapPrefab.cornerPrefab.RecycleAll();
                mapPrefab.jumpPrefab.RecycleAll();
                for (int i = 0; i < mapPrefab.trashObjPrefabs.Length; i++)
                {
                    mapPrefab.trashObjPrefabs[i].RecycleAll();
                }
                allMaps.Clear();
                allTrashes.Clear();
                mapCode.Clear();
            }
        }

        /// <summary>
        /// Prepares the path for a new run: clears stars, places labels, picks star checkpoints and
        /// rebuilds the action queue from fromIndex onward.
        /// </summary>
        public void Reborn(int fromIndex = 0)
        {
            int mapIndex = 0;
            int jumpCount = 0;
            // Next progress label in tens of percent, running from 20 to 90.
            int counttime = 2;
            playerActionQueue.Clear();
            foreach (var item in allMaps)
            {
                // Only the first 10 pieces are left active here.
                item.gameObject.SetActive(mapIndex < 10);
                item.star.SetActive(false);
                item.playerState.isStar = false;
                // Labels are placed only when fromIndex is 0 or less. Action pieces among the
                // first 10 get the tap label, then up to 3 jumps in total get it, then the first
                // piece reaching each 10% step from 20% to 90% gets a percentage. For example,
                // with midiDuration 100, the first later piece at time 20 or more gets 20%.
                if (item.playerState.mapType >= MapType.UP && mapIndex >= fromIndex && fromIndex <= 0)
                {
                    if (mapIndex < 10)
                    {
                        item.ShowText(tapString);
                        if (item.playerState.isJump) { jumpCount++; }
                    }
                    else if (jumpCount < 3 && item.playerState.isJump)
                    {
                        jumpCount++;
                        item.ShowText(tapString);
                    }
                    else if (item.playerState.atTime >= counttime * 0.1f * midiDuration && counttime < 10)
                    {
                        item.ShowText(counttime * 10 + "%");
                        counttime++;
                    }
                }
                mapIndex++;
            }
            preCount = 0;
            if (realCheckpointProcess == null)
            {
                realCheckpointProcess = new List<float>();
            }
            else
            {
                realCheckpointProcess.Clear();
            }

            if (Config.gameConfig != null && Config.gameConfig.pointStar != null)
            {
                for (int i = 0; i < Config.gameConfig.pointStar.Length; i++)
                {
                    int sIndex = 0;
                    int process = Config.gameConfig.pointStar[i];
                    // Each configured star percent becomes a piece through GetMapAtProcess; index
                    // 0 means no suitable piece and is skipped.
                    GetMapAtProcess(process * 0.01f, out sIndex);
                    if (sIndex == 0)
                    {
                        continue;
                    }
                    var fStar = allMaps.ElementAtOrDefault(sIndex);
                    if (fStar != null)
                    {
                        fStar.action.SetActive(false);
                        fStar.star.SetActive(true);
                        fStar.playerState.isStar = true;
                        // Stored as a percent of song time; for example, a piece at 45 in a
                        // 90-long song gives 50.
                        realCheckpointProcess.Add(fStar.playerState.atTime / midiDuration * 100);
                    }
                }

                // Exactly two found stars keep their positions and gain 100; any other count falls
                // back to 30, 60 and 100.
                if (realCheckpointProcess.Count != 2)
                {
                    realCheckpointProcess.Clear();
                    realCheckpointProcess.Add(30);
                    realCheckpointProcess.Add(60);
                    realCheckpointProcess.Add(100);
                }
                else
                {
                    realCheckpointProcess.Add(100);
                }
            }
            // The last piece always shows a star.
            allMaps[allMaps.Count - 1].star.SetActive(true);


            mapIndex = 0;
            for (; mapIndex < allMaps.Count; mapIndex++)
            {
                MapChild child = allMaps[mapIndex];
                // Rebuilds the queue from fromIndex on; fromIndex counts all pieces, not only
                // actions.
                if (child.playerState.mapType >= MapType.UP && mapIndex >= fromIndex)
                {
                    playerActionQueue.Enqueue(child.playerState);
                }
            }

            // The total is recomputed only for a full restart, so a partial reborn keeps the
            // original count.
            if (fromIndex == 0)
            {
                totalActions = playerActionQueue.Count;
                ChangeColorCheckpoint(0, true);
                ChangeColorCheckpoint(1, true);
                ChangeColorCheckpoint(2, true);
            }
        }



        /// <summary>
        /// Polling form of the LateUpdate visibility pass. It uses a wider window: from 2.5 ×
        /// offset behind to offset + 7 ahead. It waits 0.7 s after a change, 0.2 s when idle, and 1
        /// s while loading.
        /// </summary>
        private IEnumerator DoUpdateRoad()
        {
            MapChild child = null;
            mapChildIndex = 0;
            // Offset is read once when the coroutine starts, so config changes apply only after a
            // restart.
            int offset = GetMapOffsetAppear();
            WaitForSeconds wait0dot7s = new WaitForSeconds(0.7f);
            WaitForSeconds wait0dot2s = new WaitForSeconds(0.2f);
            WaitForSeconds wait1s = new WaitForSeconds(1);
            while (true)
            {
                if (genThread == null && !isLoading)
                {
                    if (preCount != player.mapCount)
                    {
                        preCount = player.mapCount;
                        mapChildIndex = player.mapCount + 1;
                        // With offset 4 and mapCount 20, mapChildIndex is 21, the loop covers 11
                        // to 31, and pieces from 16 on get true.
                        for (int i = mapChildIndex - (int)(offset * 2.5f); i < mapChildIndex + offset + 7; i++)
                        {
                            if (i >= 0 && i < allMaps.Count)
                            {
                                child = allMaps[i];
                                child.Run(i > mapChildIndex - (offset * 1.5f), true);
                            }
                        }
                        yield return wait0dot7s;
                    }
                    else
                    {
                        yield return wait0dot2s;
                    }
                }
                else
                {
                    yield return wait1s;
                }
            }
        }

        /// <summary>
        /// Spawns the pieces for mapCode[i] and advances currPosGen and lastCode, so it must be
        /// called with i in order from 0.
        /// </summary>
        private void GenarateMapAtIndex(int i, float speed)
        {
            // Index 0 also puts a START piece at the origin at the front of allMaps.
            if (i == 0)
            {
                var start = mapPrefab.childPrefab.Spawn();
                start.SetType(new PlayerState() { mapType = MapType.START }, MapType.NORMAL);
                start.transform.SetParent(transform, false);
                start.transform.position = Vector3.zero;
                start.Run(false, false);
                allMaps.Insert(0, start);
                currPosGen = Vector3.zero;
            }

            int count = mapCode.Count;
            float atTime = lastCode.atTime;
            MapType type = lastCode.mapType;

            var code = mapCode[i];
            var nextCode = i >= count - 1 ? new PlayerState() : mapCode[i + 1];
            // Road length is the time since the last action times speed × 60; for example, 0.5 s
            // at speed 0.2 gives 6 units.
            float roadLength = (code.atTime - atTime) * (speed * 60);
            // Direction comes from the last action's type, not from this entry's.
            Vector3 vel = PlayerState.GetVelocity((int)type);

            // Action entries move the cursor and get a queued piece; NORMAL entries draw the road
            // segment between actions.
            if (code.mapType >= MapType.UP)
            {
                currPosGen += vel * roadLength;
                var child = mapPrefab.childPrefab.Spawn();
                child.SetType(code, type);
                child.transform.SetParent(transform, false);
                child.transform.position = currPosGen;
                child.transform.localScale = Vector2.one;
                child.playerState.point = child.transform.position;
                lastCode = code;
                // No decoration on jumps or on the last two entries.
                if (i < count - 2 && !code.isJump)
                {
                    SpawnTrash(child, 1, !onTrash);
                }
                // index records the piece's position in allMaps.
                child.playerState.index = allMaps.Count;
                child.Run(false, false);
                allMaps.Add(child);
                playerActionQueue.Enqueue(child.playerState);
            }
            else if (code.mapType == MapType.NORMAL)
            {

                bool isLastMapJump = false;
                isLastMapJump = lastCode.isJump;

                // The segment starts half a unit past the last action piece.
                Vector3 jumpedPosGen = currPosGen + vel * 0.5f;
                // After a jump, the first jumpDistance units are a gap: the segment is shortened
                // and shifted by that much and never gets a corner.
                if (isLastMapJump)
                {
                    roadLength -= MidiToGame.jumpDistance;
                    jumpedPosGen += vel * MidiToGame.jumpDistance;
                    code.isSmall = false;
                }

                // Drawn length is one less than the road length; half a unit is added back when
                // the next entry is a jump.
                float realY = roadLength - 1;

                var child = mapPrefab.childPrefab.Spawn();
                child.SetType(new PlayerState() { atTime = code.atTime, isSmall = code.isSmall }, type);
                child.transform.SetParent(transform, false);
                if (nextCode.isJump)
                {
                    realY += 0.5f;
                }

                float cornerWH = 1;
                // Small segments of at least 1 unit, from index 8 on, become a corner plus a
                // half-width strip shifted half a unit forward; for example, realY 5 gives a strip
                // of length 4 and a corner of size 5.
                if (code.isSmall && realY >= cornerWH && i >= 8)
                {
                    realY -= cornerWH;
                    child.transform.position = jumpedPosGen + vel * cornerWH * 0.5f;
                    child.SetScale(0.5f, Mathf.Max(realY, 0));
                    MapCorner corner = mapPrefab.cornerPrefab.Spawn();
                    corner.SetSize(Mathf.Max(realY + cornerWH, 0));
                    corner.transform.position = jumpedPosGen;
                    corner.transform.SetParent(transform, false);
                    corner.transform.SetRotation2D(child.transform.GetRotation2D());
                    child.corner = corner.gameObject;
                }
                else
                {
                    child.transform.position = jumpedPosGen;
                    if (isLastMapJump)
                    {
                        MapJumpBorder jumpBorder = mapPrefab.jumpPrefab.Spawn();
                        // The border spans the jump gap, starting jumpDistance + 0.5 units back,
                        // which is the last action piece's position.
                        jumpBorder.transform.position = jumpedPosGen - vel * (MidiToGame.jumpDistance + 0.5f);
                        jumpBorder.transform.SetParent(transform, false);
                        jumpBorder.transform.SetRotation2D(child.transform.GetRotation2D());
                        jumpBorder.SetSize(MidiToGame.jumpDistance);
                        child.jumpEnd = jumpBorder.gameObject;
                    }
                    child.SetScale(1, Mathf.Max(realY, 0));
                }
                if (realY >= 1 && i >= 8 && i < count - 2)
                {
                    // Decoration size is half the floored length; for example, realY 7.3 gives 3.
                    int size = Mathf.FloorToInt(realY) / 2;
                    SpawnTrash(child, size, !onTrash);
                }
                child.Run(false, false);
                allMaps.Add(child);
            }

            // The last entry's piece is replaced by an END piece at the same position, turned like
            // the piece before it; this needs at least two pieces in allMaps.
            if (i == count - 1)
            {
                MapChild lastChild = allMaps[allMaps.Count - 1];
                MapChild preChild = allMaps[allMaps.Count - 2];
                allMaps.Remove(lastChild);
                var end = mapPrefab.childPrefab.Spawn();
                end.SetType(new PlayerState() { mapType = MapType.END, atTime = lastChild.playerState.atTime }, MapType.NORMAL);
                end.transform.SetParent(transform, false);
                end.transform.position = lastChild.transform.position;
                end.transform.SetRotation2D(preChild.transform.GetRotation2D());
                end.playerState.point = end.transform.position;
                allMaps.Add(end);
                lastChild.Recycle();
            }
        }

        /// <summary>
        /// Places one decoration group on piece mapChild, alternating the flip side each time a prefab-1
        /// item is placed. It is skipped when its y is within 6 − 0.4 × graphicQuality of the
        /// previous one. The group size is capped at graphicQuality.
        /// </summary>
        private void SpawnTrash(MapChild mapChild, int size, bool isActive)
        {
            if (!onTrash || size == 0)
            {
                return;
            }

            // mul is +1 or -1 by trashCount parity and flips both the group and its child
            // rotation.
            int mul = trashCount % 2 == 0 ? 1 : -1;
            if (allTrashes.Count > 0)
            {
                var lastTrash = allTrashes[allTrashes.Count - 1];
                // Compares y only, with graphicQuality cast to int first; for example, quality 2
                // needs a gap of at least 5.2.
                if (mapChild.transform.position.y - lastTrash.transform.position.y < (6 - (int)Config.gameConfig.graphicQuality * 0.4)) { return; }
            }

            int tId = UnityEngine.Random.Range(0, mapPrefab.trashObjPrefabs.Length);
            var trash = mapPrefab.trashObjPrefabs[tId].Spawn();
            float rotate = mapChild.GetRotateByType();
            trash.transform.SetParent(transform, false);
            // For example, size 3 at quality 2 becomes 2.
            size = Mathf.Min(size, (int)Config.gameConfig.graphicQuality);
            trash.SetSize(size, true);
            trash.transform.SetRotation2D(rotate);
            trash.SetChildRotate(0f - rotate * mul);
            trash.SetFlip(mul);
            // Pushes the sprites up by a quarter of how far the piece's y scale exceeds 1.
            trash.SetChildPositionOffset((mapChild.transform.GetScaleY() - 1) * Vector3.up * 0.25f);
            Vector3 pos = mapChild.transform.position;
            if (player)
            {
                // Depth is taken from the player's light point when a player is set.
                pos.z = player.dynLightPoint.z;
            }
            trash.transform.SetPosition(pos);
            trash.SetActive(isActive);
            if (tId == 1)
            {
                trashCount++;
            }
            mapChild.trash = trash;
            allTrashes.Add(trash);
        }

        public void ToogleTrash(bool onOff)
        {
            onTrash = onOff;
        }

        public void ToggleDoUpdateRoadCoroutine(bool onOff)
        {
            onCoroutine = onOff;
            StopCoroutine("DoUpdateRoad");
        }

        /// <summary>
        /// star is 1-based: returns the star-th piece marked isStar, or null with index 0 when
        /// there are fewer stars.
        /// </summary>
        public MapChild GetMapAtStar(int star, out int index)
        {
            int starCount = 0;
            for (int i = 0; i < allMaps.Count; i++)
            {
                if (i >= 0 && allMaps[i].playerState.isStar)
                {
                    starCount++;
                    if (starCount == star)
                    {
                        index = i;
                        return allMaps[i];
                    }
                }
            }
            index = 0;
            return null;
        }

        /// <summary>
        /// Returns the first non-jump action piece at or after process − 0.05 of the song whose gap
        /// to the next piece is at least the reborn minimum, or any such piece once past process +
        /// 0.1. A process of 0 or of 1 or more returns the first piece.
        /// </summary>
        public MapChild GetMapAtProcess(float process, out int index)
        {
            if (process >= 1 || process == 0)
            {
                index = 0;
                return allMaps[0];
            }
            // Minimum gap in seconds; for example, 3 / (60 × 0.2) = 0.25.
            float minHeightCanReborn = scaleCanBeReborn / (60 * Config.curTrack.speed);
            float delta = 0.05f;
            float processMin = process - delta;
            float processMax = process + ((delta) * 2);
            for (int i = 0; i < allMaps.Count; i++)
            {
                if (i >= 0)
                {
                    // The last two pieces use a far time, so their gap always counts as long
                    // enough.
                    float processNextStep = i < allMaps.Count - 2 ? allMaps[i + 1].playerState.atTime : 99999;
                    PlayerState playerState = allMaps[i].playerState;
                    if (playerState.atTime >= processMin * midiDuration && playerState.mapType >= MapType.UP && !playerState.isJump)
                    {
                        if (processNextStep - playerState.atTime >= minHeightCanReborn || playerState.atTime >= processMax * midiDuration)
                        {
                            index = i;
                            return allMaps[i];
                        }
                    }
                }
            }
            index = 0;
            return allMaps[0];
        }

        public MapChild GetMapAtIndex(int index)
        {
            if (index >= 0 && index < allMaps.Count)
            {
                return allMaps[index];
            }
            return null;
        }

        public MapChild GetBestMapAtIndex(int index, out int outIndex)
        {
            if (index >= 0 && index < allMaps.Count)
            {
                // Steps back two pieces at a time from index and stops at 2; indices 0 and 1 give
                // null.
                for (int i = index; i >= 2; i = i - 2)
                {
                    var child = allMaps[i];
                    if (!child.playerState.isJump)
                    {
                        outIndex = i;
                        return child;
                    }
                }
            }
            outIndex = 0;
            return null;
        }

        public MapChild GetEnd()
        {
            if (allMaps.Count <= 0) { return null; }
            return allMaps[allMaps.Count - 1];
        }

        public void ChangeColorCheckpoint(int index, bool isReset = false)
        {
            return;
        }

        public int GetStarByProcess(float process)
        {
            // Searches from the highest checkpoint and returns how many floored checkpoints the
            // progress has reached; for example, progress 62 with 30, 60 and 100 gives 2.
            for (int i = realCheckpointProcess.Count - 1; i >= 0; i--)
            {
                if (process >= Mathf.FloorToInt(realCheckpointProcess[i]))
                {
                    return i + 1;
                }
            }
            return 0;
        }

        public int GetTotalActionCount()
        {
            return totalActions;
        }

        /// <summary>
        /// Note: Call after regenaration map
        /// </summary>
        /// <returns></returns>
        public int GetRemainingActionCount()
        {
            return playerActionQueue.Count; ;
        }
    }

}
