/*
 * Turns a list of note times into an ordered list of PlayerState steps that alternate NORMAL room
 * entries with road directions, and also builds analysis output for a track. Each path first drops
 * notes that follow the last kept note too closely. The generators then pad the kept times with a
 * point one unit before the first and one two units after the last, and walk them to pick a
 * direction for each point. MidiToStepsCode decides small rooms and jumps itself from counters and
 * song-progress phases, while MidiToStepsCodev2 and MidiAnalysisForGameLevel ask GameLevelHelper
 * which times may hold cameras, small rooms and jumps, and match each point against those lists.
 * Several methods write defaults into the shared Config.gameConfig, and MidiAnalysisRawData
 * returns a tab-separated row of timing statistics instead of steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BraveRix.Electric
{
    /// <summary>
    /// All members are static; apart from jumpDistance, the state they share is Config.gameConfig,
    /// Config.curTrack and GameLevelHelper.Active.
    /// </summary>
    public class MidiToGame
    {
        /// <summary>
        /// Turned into a minimum time as (jumpDistance + 1) / (playerSpeed * 60), e.g. 3.85 / 12 ≈
        /// 0.32 at playerSpeed 0.2; as a public static field, any change affects every later
        /// generation.
        /// </summary>
        public static float jumpDistance = 2.85f;

        /// <summary>
        ///    将midi文件转为步数
        /// </summary>
        public static List<PlayerState> MidiToStepsCode(List<NoteData> noteData, float playerSpeed, float minSpeed)
        {
            // Cleared here and set in MidiToStepsCodev2, so among these methods the flag shows
            // which generator ran last.
            GameLevelHelper.Active = false;
            
            // Fractions of the time scale (lastNote after filtering) that split the walk into
            // slow, mid and fast phases; config percentages {40, 70} become 0.4 and 0.7, and a
            // pointStar with fewer than two entries keeps these defaults.
            double pointStarToWeek = 0.4;
            double pointStarToMid = 0.7;
            if (Config.gameConfig != null && Config.gameConfig.pointStar != null && Config.gameConfig.pointStar.Length >= 2)
            {
                pointStarToWeek = Config.gameConfig.pointStar[0] * 0.01;
                pointStarToMid = Config.gameConfig.pointStar[1] * 0.01;
            }
            // Missing or empty tables get defaults written back into the shared config, so later
            // calls and other readers see them too.
            if (Config.gameConfig.smallRoadRatePerStar == null || Config.gameConfig.smallRoadRatePerStar.Length == 0)
            {
                // Turns needed before a small room may be placed, for the slow, mid and fast
                // phases; a shorter array reuses its last entry through the Mathf.Min index clamps
                // below.
                Config.gameConfig.smallRoadRatePerStar = new[] { 10, 6, 3 };
            }
            if (Config.gameConfig.minDistanceForSmallRoad <= 0)
            {
                // Minimum gap, in multiples of minTimePerNote, between the last non-jump road step
                // and the current point before a small room is placed automatically.
                Config.gameConfig.minDistanceForSmallRoad = 3;
            }

            if (Config.gameConfig.jumpRatePerStar == null || Config.gameConfig.jumpRatePerStar.Length == 0)
            {
                // Turns per phase that must pass after a jump before a direction may repeat again;
                // this becomes the bridge threshold.
                Config.gameConfig.jumpRatePerStar = new[] { 1, 1, 1 };
            }
            
            
            List<PlayerState> list = new List<PlayerState>();
            //准备工作
            float totalTime = noteData.LastOrDefault().atTime;
            // Created without a seed, so the same notes give different directions on different
            // runs.
            var randomRoad = new System.Random();
            //玩家
            float minTimePerNote = 1f / (60f * playerSpeed);
            // Gap at full playerSpeed (minTimePerNote) and at minSpeed (maxTimePerNote); e.g.
            // playerSpeed 0.2 and minSpeed 0.1 give 1/12 ≈ 0.083 and 1/6 ≈ 0.167.
            float maxTimePerNote = 1f / (60f * minSpeed); //超出这个范围则生成小房间
            //节奏组
            List<double> noteChains = new List<double>();
            // Starts at 0, so the first note's gap is its own time. After the loop it holds the
            // last kept time seen before the final note was checked, and serves as the song's time
            // scale for the phase tests in step 2.
            double lastNote = 0;
            
            //最小间隔
            double minTimeGap = 100;
            
            //1.将原有的节奏细分为数个band
            foreach (var note in noteData)
            {
                if (noteChains.Count > 0)
                {
                    // Gaps are measured from the last kept note, not the previous input note: with
                    // a limit of 0.083, notes at 0.2, 0.25 and 0.3 keep 0.2, drop 0.25 (gap 0.05)
                    // and keep 0.3 (gap 0.1 from 0.2).
                    lastNote = noteChains[noteChains.Count - 1];
                }
                float curNote = note.atTime;
                double curGap = curNote - lastNote;
                //小于最小间隔的去掉
                float limitOfTime = GetTimeLevelPerStarPoint(100 * curNote / totalTime);
                // limitOfTime is a percentage, so the limit slides from maxTimePerNote at 0 to
                // minTimePerNote at 100; with the numbers above and 50, limit = 0.167 + (0.083 -
                // 0.167) * 0.5 = 0.125, so later parts of the song keep denser notes.
                float limit = maxTimePerNote + (minTimePerNote - maxTimePerNote) * limitOfTime * 0.01f;
                if (curGap > limit)
                {
                    if (curGap < minTimeGap)
                    {
                        // Smallest kept gap, including the first kept note's distance from zero.
                        minTimeGap = curGap;
                    }
                    noteChains.Add(curNote);
                }
            }
            // Same list object, not a copy, so the inserts below change noteChains too.
            List<double> noteChain = noteChains;
            // Adds an opening point one unit before the first kept time and a closing point two
            // units after the last; at least one note must pass the filter or noteChain[0] throws.
            noteChain.Insert(0, noteChain[0] - 1);
            noteChain.Add(noteChain[noteChain.Count - 1] + 2);

            //2.在每个band中生成大小房间，以及桥面
            int curStep = 0;
            // bridge is the number of turns required before a direction may repeat as a jump;
            // curStep counts turns since the last jump and curSmallStepCount counts turns since
            // the last small room.
            int bridge = Config.gameConfig.jumpRatePerStar[0];
            bool small = false;
            int curSmallStepCount = 0;
            //刚开始的难度，取决于当前玩家信息
            int curLevel = Config.curTrack.level;
            int curMaxCountSmall = 0;
            // Easy-mode cap on countWidth, the small rooms placed so far; each point recomputes it
            // as floor(level * 0.4 * (countLevel + 1)), e.g. level 5 gives 2, 4 and 6 for phases
            // 0, 1 and 2.
            int maxCountLevel = Config.curTrack.level - 2;
            int countWidth = 0;
            int countLevel = 0;
            float deltaMaxCountLevel = 0.4f;
            for (int i = 0; i < noteChain.Count; i++)
            {
                // The closing point uses 10000 as its next time, so the too-close test further
                // down never fires for it.
                double nextTime = i + 1 < noteChain.Count ? noteChain[i + 1] : 10000;
                // Most recent road step; entries whose mapType is below LEFT are skipped, and with
                // none yet lastType falls back to enum value 2.
                var last = list.LastOrDefault(c => c.mapType >= MapType.LEFT);
                var lastType = (MapType) (last == null ? 2 : (int) last.mapType);
                // A small room is only considered when none is pending, this is not the closing
                // point, a road step exists, it was not a jump, and enough time has passed since
                // it: 3 * minTimePerNote by default, e.g. 3 / 12 = 0.25.
                bool createSmallRoomAuto = !small && i < noteChain.Count - 1 && last != null && !last.isJump && noteChain[i] - last.atTime >= Config.gameConfig.minDistanceForSmallRoad * minTimePerNote;
                //2.1 判断快慢比例来调整小房间生成率,小房间只属于大跨度节奏组，如果步骤都为小跨度则不压缩
                if (noteChain[i] < pointStarToWeek * lastNote)
                {
                    //慢时段
                    //小房间生成与否由间隔大小决定
                    if (createSmallRoomAuto)
                    {
                        // Outside easy mode the countWidth cap does not apply; in easy mode rooms
                        // stop once countWidth reaches maxCountLevel. A room needs this phase's
                        // turn count (10 by default when slow), after which the turn counter
                        // restarts.
                        if (countWidth < maxCountLevel || !Config.gameConfig.easyMode)
                        {
                            //慢速时段，可以间隔生成小房间
                            if (curSmallStepCount >= Config.gameConfig.smallRoadRatePerStar[0])
                            {
                                small = true;
                                curSmallStepCount = 0;
                                countWidth += 1;
                            }
                        }
                    }
                    // Points are in time order and lastNote is fixed, so phases only advance:
                    // slow, then mid, then fast.
                    curLevel = Config.curTrack.level;
                    maxCountLevel = Mathf.FloorToInt(Config.curTrack.level * deltaMaxCountLevel * (countLevel + 1));
                }
                else if (noteChain[i] < pointStarToMid * lastNote)
                {
                    // First mid point: restart the repeat count that curLevel caps and move to
                    // phase 1; the check keeps later mid points from resetting it again.
                    if (countLevel == 0)
                    {
                        curMaxCountSmall = 0;
                        countLevel = 1;
                    }

                    //中速时段，可以间隔生成小房间
                    if (createSmallRoomAuto)
                    {
                        if (countWidth < maxCountLevel  || !Config.gameConfig.easyMode)
                        {
                            // Mathf.Min clamps the index, so a one-entry table reuses its only
                            // value.
                            if (curSmallStepCount >= Config.gameConfig.smallRoadRatePerStar[Mathf.Min(1, Config.gameConfig.smallRoadRatePerStar.Length - 1)])
                            {
                                small = true;
                                curSmallStepCount = 0;
                                countWidth += 1;    
                            }
                        }
                    }
                    curLevel = Config.curTrack.level + 1;
                    maxCountLevel = Mathf.FloorToInt(Config.curTrack.level * deltaMaxCountLevel * (countLevel + 1));

                }
                else
                {
                    // Also reached straight from the slow phase when no point falls in the mid
                    // range, so countLevel becomes 2 either way.
                    if (countLevel < 2)
                    {
                        curMaxCountSmall = 0;
                        countLevel = 2;
                    }
                    if (createSmallRoomAuto)
                    {
                        if (countWidth < maxCountLevel  || !Config.gameConfig.easyMode)
                        {
                            //快速时段，可以间隔生成小房间
                            if (curSmallStepCount >= Config.gameConfig.smallRoadRatePerStar[Mathf.Min(2, Config.gameConfig.smallRoadRatePerStar.Length - 1)])
                            {
                                small = true;
                                curSmallStepCount = 0;
                                countWidth += 1;     
                            }
                        }
                    }
                    // curLevel grows with the phase, so the easy-mode repeat cap loosens as the
                    // song goes on.
                    curLevel = Config.curTrack.level + 2;
                    maxCountLevel = Mathf.FloorToInt(Config.curTrack.level * deltaMaxCountLevel * (countLevel + 1));

                    
                }

                //2.2 在band间填入桥面,如果在听觉上听不出来，则保持原有方向
                List<MapType> mask = new List<MapType>()
                {
                    MapType.UP,
                    MapType.LEFTUP,
                    MapType.RIGHTUP
                };
                //2.2.1 根据上一步方向排除掉一个方向
                switch (lastType)
                {
                    // Only forward directions start in the mask; after LEFT or LEFTUP the switch
                    // drops RIGHTUP, and after RIGHT or RIGHTUP it drops LEFTUP. DOWN, LEFT and
                    // RIGHT are never in the list, so removing them changes nothing, and at least
                    // two directions remain.
                    case MapType.UP:
                        mask.Remove(MapType.DOWN);
                        break;
                    case MapType.LEFT:
                    case MapType.LEFTUP:
                        mask.Remove(MapType.RIGHT);
                        mask.Remove(MapType.RIGHTUP);
                        break;
                    case MapType.RIGHT:
                    case MapType.RIGHTUP:
                        mask.Remove(MapType.LEFT);
                        mask.Remove(MapType.LEFTUP);
                        break;
                    default:
                        break;
                }

                // 越往后越需要生成小房间
                if (curMaxCountSmall >= curLevel && Config.gameConfig.easyMode || last == null ||
                    nextTime - noteChain[i] <= (jumpDistance + 1f) / (playerSpeed * 60f) || curStep < bridge)
                {
                    // && binds tighter than ||, so the easy-mode repeat cap is one condition. Each
                    // of the others forbids a repeat on its own: no road step yet, the next point
                    // sooner than (jumpDistance + 1) / (playerSpeed * 60), or fewer than bridge
                    // turns since the last jump. At most one entry goes, so the mask is never
                    // empty.
                    mask.Remove(lastType);
                }

                //2.2.2 在剩余方向上做随机
                var roadType = mask[randomRoad.Next(0, mask.Count)];
                //2.2.3  根据听觉节奏生成连续桥栈以及跳跃块
                if (curStep >= bridge && mask.Contains(lastType))
                {
                    // A short curStep already removed lastType, so lastType still being in the
                    // mask means curStep >= bridge; any allowed repeat is taken and becomes a
                    // jump.
                    roadType = lastType;
                    curMaxCountSmall++;
                }

                //2.2.4  根据大小房间要求插入小房间
                if (i != 0)
                {
                    //2.2.5 在band之间插入小房间，使用上一个桥面方向
                    list.Add(new PlayerState
                    {
                        mapType = MapType.NORMAL,
                        atTime = (float)noteChain[i],
                        isSmall = small
                    });
                    // Every point after the first adds a NORMAL room entry at the same time before
                    // its road entry. The pending small flag goes to that room and is cleared, so
                    // road entries here carry isSmall false.
                    small = false;
                }

                //2.3 生成桥面
                if (roadType == lastType)
                {
                    curStep = 0;
                    // A repeat is a jump: restart the turn count and take the bridge length for
                    // the current phase, clamped to the table's last entry like the small-room
                    // rates.
                    bridge = noteChain[i] < pointStarToWeek * lastNote ? Config.gameConfig.jumpRatePerStar[0] : noteChain[i] < pointStarToMid * lastNote ? Config.gameConfig.jumpRatePerStar[Mathf.Min(1, Config.gameConfig.jumpRatePerStar.Length - 1)] : Config.gameConfig.jumpRatePerStar[Mathf.Min(2, Config.gameConfig.jumpRatePerStar.Length - 1)];
                }
                else
                {
                    // A turn counts toward both the next allowed jump and the next small room.
                    curStep++;
                    curSmallStepCount++;
                }
                // The opening point becomes a NORMAL entry whatever direction was drawn; isJump
                // marks a repeat of the previous road direction.
                list.Add(new PlayerState
                {
                    mapType = i == 0 ? MapType.NORMAL : roadType,
                    atTime = (float)noteChain[i],
                    isJump = roadType == lastType,
                    isSmall = small
                });
            }

            // 首尾容错处理
            var startNormalIndex = 0;
            // Scans at most the first ten entries while they are non-road (enum value below 2) and
            // remembers the last NORMAL among them. That many leading entries are then dropped,
            // e.g. [NORMAL, NORMAL, UP, ...] gives index 1 and removes one entry.
            for (int i = 0; i < 10 && (int)list[i].mapType < 2; i++)
            {
                if (list[i].mapType == MapType.NORMAL)
                {
                    startNormalIndex = i;
                }
            }

            for (int i = 0; i < startNormalIndex; i++)
            {
                list.RemoveAt(0);
            }

            // Drops trailing NORMAL entries; i follows the shrinking end and stops above 0, so the
            // first entry is always kept.
            for (int i = list.Count - 1; i > 0 && list[i].mapType == MapType.NORMAL; i--)
            {
                list.RemoveAt(list.Count - 1);
            }

            return list;
        }

        /// <summary>
        /// Returns the difficulty percentage for a song progress given in 0 to 100. It picks the
        /// first pointStar boundary above the progress. With pointStar {40, 70} and the default
        /// levels, progress 30 gives 50, 60 gives 85, and 90 gives 100. minTimePerNoteLevel needs
        /// at least as many entries as pointStar. Without pointStar the defaults {40, 70} are used.
        /// </summary>
        public static float GetTimeLevelPerStarPoint(double progress)
        {
            // The default level table is stored in the shared config, so it persists for later
            // calls.
            if (Config.gameConfig.minTimePerNoteLevel == null || Config.gameConfig.minTimePerNoteLevel.Length == 0)
            {
                Config.gameConfig.minTimePerNoteLevel = new int[] { 50, 85, 100 };
            }
            
            // A null pointStar uses {40, 70} for this call only and is not stored.
            int[] pointStar = Config.gameConfig.pointStar ?? new int[] { 40, 70 };
            for (int i = 0; i < pointStar.Length; i++)
            {
                if (progress < pointStar[i])
                    return Config.gameConfig.minTimePerNoteLevel[i];
            }

            // Progress at or past every boundary returns 100 regardless of the level table.
            return 100;
        }
        
        /// <summary>
        ///    将midi文件转为步数
        /// </summary>
        public static List<PlayerState> MidiToStepsCodev2(List<NoteData> noteData, int trackIndex, float playerSpeed, float minSpeed)
        {
            // Helper-driven generator: it filters notes with one fixed gap, asks GameLevelHelper
            // which times may hold cameras, small rooms and jumps, and builds steps from those
            // answers instead of counters and phases.
            GameLevelHelper.Active = true;

            List<PlayerState> list = new List<PlayerState>();
            //准备工作
            var randomRoad = new System.Random();
            //玩家
            
            float standardSpeedForPerTrack = 0.145f; // 草稿1编辑器平均步速（文档里，原来公式里用的这个值）
            
            // With the editor's average speed 0.145, minTimePerNote = 1 / 8.7 ≈ 0.115 and is
            // passed on to GetSmallAtChainValid; the filter threshold is maxTimePerNote, e.g. 1 /
            // 12 ≈ 0.083 at playerSpeed 0.2.
            float minTimePerNote = 1f / (60f * standardSpeedForPerTrack);

            float maxTimePerNote = 1f / (60f * playerSpeed); //超出这个范围则生成小房间
            //节奏组
            List<double> noteChains = new List<double>();
            double lastNote = 0;
            
            //最小间隔
            double minTimeGap = 100;
            
            //1.将原有的节奏细分为数个band
            foreach (var note in noteData)
            {
                if (noteChains.Count > 0)
                {
                    // Same filter as MidiToStepsCode, but with the fixed threshold maxTimePerNote,
                    // measured from the last kept note.
                    lastNote = noteChains[noteChains.Count - 1];
                }
                float curNote = note.atTime;
                double curGap = curNote - lastNote;
                //小于最小间隔的去掉
                if (curGap > maxTimePerNote)
                {
                    if (curGap < minTimeGap)
                    {
                        minTimeGap = curGap;
                    }
                    noteChains.Add(curNote);
                }
            }
            List<double> noteChain = noteChains;
            // Same padding as MidiToStepsCode; an empty filter result throws here.
            noteChain.Insert(0, noteChain[0] - 1);
            noteChain.Add(noteChain[noteChain.Count - 1] + 2);

            //2.在每个band中生成大小房间，以及桥面
            bool small = false;
            // Overwrites the shared config value with 3 on every call, whereas MidiToStepsCode
            // only fills it when it is not positive.
            Config.gameConfig.minDistanceForSmallRoad = 3;//! 不管快慢，小房间必须是一个块的
            // Both spans are in the same units as note times: (2.85 + 1) / (playerSpeed * 60) ≈
            // 0.32 at speed 0.2, and 3 / (0.145 * 60) ≈ 0.345.
            float jumpStepCount = (jumpDistance + 1f) / (playerSpeed * 60f);//跳跃的最小步数D
            float smallStepCount = Config.gameConfig.minDistanceForSmallRoad / (standardSpeedForPerTrack * 60f);//小房间的最小步数d

            // Each helper call replaces both out lists, so after step 3 they hold the results of
            // GetJumpValid.
            List<int> smallChainChooseIndex = new List<int>();
            List<int> jumpChainChooseIndex = new List<int>();
            
            //非跳块
            //step-0 获得相机可能生成位置
            List<double> canCreateCameraAt = GameLevelHelper.GetCameraValid(noteChain, trackIndex);
            //step-1 长times 最大d步 
            List<double> canCreateSmallChainAt = GameLevelHelper.GetSmallAtChainValid(noteChain, trackIndex, smallStepCount, minTimePerNote, maxTimePerNote);
            //step-2 balanceChains>=D
            List<double> canCreateSmallAt = GameLevelHelper.GetSmallValid(noteChain, canCreateSmallChainAt, trackIndex, smallStepCount, out smallChainChooseIndex, out jumpChainChooseIndex);
            //跳块
            //step-3 跳块使用
            List<double> canUseJump = GameLevelHelper.GetJumpValid(noteChain, canCreateSmallChainAt.Concat(canCreateSmallAt).ToList(), trackIndex, jumpStepCount, out smallChainChooseIndex, out jumpChainChooseIndex);
            
            for (int i = 0; i < noteChain.Count; i++)
            {
                var last = list.LastOrDefault(c => c.mapType >= MapType.LEFT);
                var lastType = (MapType) (last == null ? 2 : (int) last.mapType);
                double curNoteTime = noteChain[i];
                // List.Contains compares exact double values, so the helper lists are matched
                // against noteChain entries directly; a time in either small-room list marks a
                // small room.
                small = canCreateSmallChainAt.Contains(curNoteTime) || canCreateSmallAt.Contains(curNoteTime);
                
                List<MapType> mask = new List<MapType>()
                {
                    MapType.UP,
                    MapType.LEFTUP,
                    MapType.RIGHTUP
                };
                //2.2.1 根据上一步方向排除掉一个方向
                switch (lastType)
                {
                    // Same mask rules as MidiToStepsCode: the switch leaves at least two forward
                    // directions.
                    case MapType.UP:
                        mask.Remove(MapType.DOWN);
                        break;
                    case MapType.LEFT:
                    case MapType.LEFTUP:
                        mask.Remove(MapType.RIGHT);
                        mask.Remove(MapType.RIGHTUP);
                        break;
                    case MapType.RIGHT:
                    case MapType.RIGHTUP:
                        mask.Remove(MapType.LEFT);
                        mask.Remove(MapType.LEFTUP);
                        break;
                    default:
                        break;
                }

                // Only times in canUseJump may keep the last direction, and those times are forced
                // to it, so isJump ends up true exactly for times in canUseJump.
                if (!canUseJump.Contains(curNoteTime))
                {
                    mask.Remove(lastType);
                }

                //2.2.2 在剩余方向上做随机
                var roadType = mask[randomRoad.Next(0, mask.Count)];
                //2.2.3  根据听觉节奏生成连续桥栈以及跳跃块
                if (canUseJump.Contains(curNoteTime))
                {
                    roadType = lastType;
                }

                //2.2.4  根据大小房间要求插入小房间
                if (i != 0)
                {
                    //2.2.5 在band之间插入小房间，使用上一个桥面方向
                    list.Add(new PlayerState
                    {
                        mapType = MapType.NORMAL,
                        atTime = (float)curNoteTime,
                        isSmall = small
                    });
                    // At i == 0 no room entry is added and small is not cleared, so the opening
                    // entry carries the flag; for later points the room gets it and the road entry
                    // gets false.
                    small = false;
                }

                //2.3 生成桥面
                list.Add(new PlayerState
                {
                    mapType = i == 0 ? MapType.NORMAL : roadType,
                    atTime = (float)curNoteTime,
                    isJump = roadType == lastType,
                    isSmall = small,
                    isCamera = canCreateCameraAt.Contains(curNoteTime)
                });
            }

            // 首尾容错处理
            var startNormalIndex = 0;
            // Same head and tail trimming as MidiToStepsCode.
            for (int i = 0; i < 10 && (int)list[i].mapType < 2; i++)
            {
                if (list[i].mapType == MapType.NORMAL)
                {
                    startNormalIndex = i;
                }
            }

            for (int i = 0; i < startNormalIndex; i++)
            {
                list.RemoveAt(0);
            }

            for (int i = list.Count - 1; i > 0 && list[i].mapType == MapType.NORMAL; i--)
            {
                list.RemoveAt(list.Count - 1);
            }

            return list;
        }

        /// <summary>
        /// Runs the same pipeline as MidiToStepsCodev2 for track.index and counts how many points
        /// fall in the helper's small-room lists; GameLevelHelper.Active is left as it is, and the
        /// result is an empty string.
        /// </summary>
        public static string MidiAnalysisForGameLevel(List<NoteData> noteData, Track track, float playerSpeed, float minSpeed)
        {
            List<PlayerState> list = new List<PlayerState>();
            //准备工作
            var randomRoad = new System.Random();
            float standardSpeedForPerTrack = 0.145f; // 草稿1编辑器平均步速（文档里，原来公式里用的这个值）
            float minTimePerNote = 1f / (60f * standardSpeedForPerTrack);
            float maxTimePerNote = 1f / (60f * playerSpeed); //超出这个范围则生成小房间
            //节奏组
            List<double> noteChains = new List<double>();
            double lastNote = 0;
            //最小间隔
            double minTimeGap = 100;
            //1.将原有的节奏细分为数个band
            foreach (var note in noteData)
            {
                if (noteChains.Count > 0)
                {
                    lastNote = noteChains[noteChains.Count - 1];
                }
                float curNote = note.atTime;
                double curGap = curNote - lastNote;
                //小于最小间隔的去掉
                if (curGap > maxTimePerNote)
                {
                    if (curGap < minTimeGap)
                    {
                        minTimeGap = curGap;
                    }
                    noteChains.Add(curNote);
                }
            }
            List<double> noteChain = noteChains;
            noteChain.Insert(0, noteChain[0] - 1);
            noteChain.Add(noteChain[noteChain.Count - 1] + 2);

            //2.在每个band中生成大小房间，以及桥面
            Config.gameConfig.minDistanceForSmallRoad = 3;//! 不管快慢，小房间必须是一个块的
            float jumpStepCount = (jumpDistance + 1f) / (playerSpeed * 60f);//跳跃的最小步数D
            float smallStepCount = Config.gameConfig.minDistanceForSmallRoad / (standardSpeedForPerTrack * 60f);//小房间的最小步数d

            //记录感叹号索引结果
            List<int> smallChainChooseIndex = new List<int>();
            List<int> jumpChainChooseIndex = new List<int>();

            //非跳块
            //step-0 获得相机可能生成位置
            List<double> canCreateCameraAt = GameLevelHelper.GetCameraValid(noteChain, track.index);
            //step-1 长times 最大d步 
            List<double> canCreateSmallChainAt = GameLevelHelper.GetSmallAtChainValid(noteChain, track.index, smallStepCount, minTimePerNote, maxTimePerNote);
            //step-2 balanceChains>=D
            List<double> canCreateSmallAt = GameLevelHelper.GetSmallValid(noteChain, canCreateSmallChainAt, track.index, smallStepCount, out smallChainChooseIndex, out jumpChainChooseIndex);
            //跳块
            //step-3 跳块使用
            List<double> canUseJump = GameLevelHelper.GetJumpValid(noteChain, canCreateSmallChainAt.Concat(canCreateSmallAt).ToList(), track.index, jumpStepCount, out jumpChainChooseIndex, out smallChainChooseIndex);
            
            // logCreateSmallCount counts points in canCreateSmallAt and logUseJumpCount counts
            // points in canCreateSmallChainAt; both stay local to this method.
            int logCreateSmallCount = 0; 
            int logUseJumpCount = 0; 
            for (int i = 0; i < noteChain.Count; i++)
            {
                var last = list.LastOrDefault(c => c.mapType >= MapType.LEFT);
                var lastType = (MapType) (last == null ? 2 : (int) last.mapType);
                double curNoteTime = noteChain[i];
                bool small = canCreateSmallAt.Contains(curNoteTime) || canCreateSmallChainAt.Contains(curNoteTime);
                if (canCreateSmallAt.Contains(curNoteTime))
                {
                    logCreateSmallCount++;
                }
                if (canCreateSmallChainAt.Contains(curNoteTime))
                {
                    logUseJumpCount++;
                }
                
                List<MapType> mask = new List<MapType>()
                {
                    MapType.UP,
                    MapType.LEFTUP,
                    MapType.RIGHTUP
                };
                
                //2.2.1 根据上一步方向排除掉一个方向
                switch (lastType)
                {
                    case MapType.UP:
                        mask.Remove(MapType.DOWN);
                        break;
                    case MapType.LEFT:
                    case MapType.LEFTUP:
                        mask.Remove(MapType.RIGHT);
                        mask.Remove(MapType.RIGHTUP);
                        break;
                    case MapType.RIGHT:
                    case MapType.RIGHTUP:
                        mask.Remove(MapType.LEFT);
                        mask.Remove(MapType.LEFTUP);
                        break;
                }

                if (!canUseJump.Contains(curNoteTime))
                {
                    mask.Remove(lastType);
                }

                //2.2.2 在剩余方向上做随机
                var roadType = mask[randomRoad.Next(0, mask.Count)];
                //2.2.3  根据听觉节奏生成连续桥栈以及跳跃块
                if (canUseJump.Contains(curNoteTime))
                {
                    roadType = lastType;
                }

                //2.2.4  根据大小房间要求插入小房间
                if (i != 0)
                {
                    //2.2.5 在band之间插入小房间，使用上一个桥面方向
                    list.Add(new PlayerState
                    {
                        mapType = MapType.NORMAL,
                        atTime = (float)curNoteTime,
                        isSmall = small
                    });
                    small = false;
                }

                //2.3 生成桥面
                list.Add(new PlayerState
                {
                    mapType = i == 0 ? MapType.NORMAL : roadType,
                    atTime = (float)curNoteTime,
                    isJump = roadType == lastType,
                    isSmall = small,
                    isCamera = canCreateCameraAt.Contains(curNoteTime)
                });
            }

            // 首尾容错处理
            var startNormalIndex = 0;
            for (int i = 0; i < 10 && (int)list[i].mapType < 2; i++)
            {
                if (list[i].mapType == MapType.NORMAL)
                {
                    startNormalIndex = i;
                }
            }

            for (int i = 0; i < startNormalIndex; i++)
            {
                list.RemoveAt(0);
            }

            for (int i = list.Count - 1; i > 0 && list[i].mapType == MapType.NORMAL; i--)
            {
                list.RemoveAt(list.Count - 1);
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds one tab-separated statistics row for a track: it filters notes with the fixed
        /// gap, counts kept notes in 20 time buckets, sums chain lengths from
        /// GameLevelHelper.GetNoteChains, and sorts the long gaps into two groups.
        /// </summary>
        public static string MidiAnalysisRawData(List<NoteData> noteData, Track track)
        {
            float standardSpeedForPerTrack = 0.145f; // 草稿1编辑器平均步速（文档里，原来公式里用的这个值）
            // 1 / (60 * 0.145) ≈ 0.115 is the filter threshold here, so every kept note lies after
            // 0.115 and the first bucket's open lower bound at 0 loses nothing.
            float minTimePerNote = 1f / (60f * standardSpeedForPerTrack);
            
            //节奏组
            List<double> noteChains = new List<double>();
            double lastNote = 0;
          
            //最小间隔
            double minTimeGap = 100;

            //1.将原有的节奏细分为数个band
            foreach (var note in noteData)
            {
                if (noteChains.Count > 0)
                {
                    lastNote = noteChains[noteChains.Count - 1];
                }
                float curNote = note.atTime;
                double curGap = curNote - lastNote;
                //小于最小间隔的去掉
                if (curGap > minTimePerNote)
                {
                    if (curGap < minTimeGap)
                    {
                        minTimeGap = curGap;
                    }
                    noteChains.Add(curNote);
                }
            }
            // Last kept time, or 0 when nothing was kept; all 20 bucket bounds scale with it.
            float totalTime = (float)noteChains.LastOrDefault();
            int containsCount = noteChains.Count;

            //步骤1:
            List<List<double>> indexSegement = new List<List<double>>();
            // Twenty buckets of 5% of the song each. A note lying exactly on a bucket edge,
            // including the last one, counts in the bucket that ends there.
            for (int i = 0; i < 20; i++)
            {
                indexSegement.Add(noteChains.Where<double>(x => x > i * 0.05f * totalTime && x <= (i + 1) * 0.05f * totalTime).ToList<double>());
            }

            //步骤2
            List<List<double>> chainsCut = GameLevelHelper.GetNoteChains(noteChains, minTimePerNote);
            List<double> mask = new List<double>();
            // Same span as the small-room minimum in the generators: 3 / 8.7 ≈ 0.345.
            float minLimitTime = 3 / (standardSpeedForPerTrack * 60);
            int logDatasetD4 = 0;
            for (int i = 0; i < chainsCut.Count; i++)
            {
                List<double> curList = chainsCut[i];             
                // Each chain of at least three times adds its length minus two to logDatasetD4 (a
                // chain of 5 adds 3), and its last time becomes a marker for step 3.
                if (curList.Count >=3)
                {
                    logDatasetD4 += curList.Count - 2;
                    mask.Add(curList.LastOrDefault());
                }
            }

            //步骤3
            List<double> logDatasetD5 = new List<double>();
            List<double> logDatasetD6 = new List<double>();
            for (int i = 1; i < noteChains.Count; i++)
            {
                double curTime = noteChains[i];
                double lastTime = noteChains[i - 1];
                double gapTime = curTime - lastTime;
                // A long gap is at least minLimitTime between consecutive kept notes. It goes to
                // logDatasetD5 when the earlier note ends a marked chain, and otherwise to
                // logDatasetD6, so the two lists split the long gaps. Kept times strictly
                // increase, so the Contains check below only finds a time added in this same pass.
                if (curTime - lastTime >= minLimitTime)
                {

                    if (mask.Contains(lastTime))
                    {
                        logDatasetD5.Add(curTime);
                    }
                }
                if (gapTime >= minLimitTime)
                {
                    if (!logDatasetD5.Contains(curTime))
                    {
                        logDatasetD6.Add(curTime);
                    }
                }
                
            }
            string str = string.Empty;
            // Columns: track index, track id, totalTime, minTimeGap (100 if no note was kept), the
            // 20 bucket counts, logDatasetD4, then the D6 count before the D5 count.
            str +=
                $"{track.index}\t{track.id}\t{totalTime}\t{minTimeGap}\t{string.Join("\t", indexSegement.Select(x => $"{x.Count}{string.Empty}").ToArray())}\t{logDatasetD4}\t{logDatasetD6.Count}\t{logDatasetD5.Count}";
            return str;
        }
    }
}
