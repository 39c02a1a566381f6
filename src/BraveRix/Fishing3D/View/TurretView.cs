/*
 * Keeps one Turret per seat in a four-slot array indexed by seat number and drives the turrets
 * from the mediator's calls. OpenTurretPanel must run first: it creates the panel, finds the
 * turret parent and the wait-for-entry sprites, and loads the turret config. Creating the own
 * turret subscribes the EasyTouch handlers, which aim and fire that turret or, while the lock
 * skill is active, ask for a lockable fish through the stored notification callback. Removing a
 * turret shows the wait sprite for its seat again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using LuaFramework;
using HedgehogTeam.EasyTouch;
using LuaInterface;
using UnityEngine.UI;
using FishNetMsgProtocol;
using DG.Tweening;
using UnityEngine.EventSystems;

namespace BraveRix.Fishing3D.View
{
    /// <summary>
    /// View holding the turrets of all seats at the desk and handling touch input for the own turret.
    /// </summary>
    public class TurretView
    {
        //! constant NAME of view, for lookingup purpose.
        public const string NAME = "MatchView";
        /// <summary>
        /// Indexed by seat number, so seat indexes must be 0 to 3 or the array access throws; an
        /// empty seat holds null.
        /// </summary>
        private Turret[] TurretGroup = new Turret[4];

        public const string SendSearchFishNotifi = "SendSearchFishNotifi";

        private Transform WaitEntryTra;

        private Transform TurretParent;

        /// <summary>
        /// Last touch point in viewport coordinates, set by each touch handler.
        /// </summary>
        private Vector3 CurTouchPoint;

        private Dictionary<int, TurretViewInfo> TurretViewCfg;
        private Dictionary<int, TurretData> TurretDataCfg;

        public Turret CurSelfTurret;

        /// <summary>
        /// Seat index of the own turret, set in CreateTurret; 0 until then.
        /// </summary>
        public int SelfSeatID;

        /// <summary>
        /// Null until OpenTurretPanel runs; the mediator checks it so the panel opens only once.
        /// </summary>
        public GameObject gameObject;

        public int RoomType;

        /// <summary>
        /// Set in OpenTurretPanel; every call in this view passes null as the third argument.
        /// </summary>
        Action<string, object, string> SendNotification;

        public void OpenTurretPanel(Action<string, object, string> sendNotification)
        {
            SendNotification = sendNotification;
            gameObject = Utility.CreateUIPanel("FTurretPanel");
            TurretParent = gameObject.transform.Find("Parent");
            // Child i of this node is the waiting sprite for seat i, as used by
            // WaitJoinSpriteState.
            WaitEntryTra = gameObject.transform.Find("Parent/WaitForEnter").transform;
            TurretViewCfg = SceneRuntime.Instance.TurretViewDict;
            TurretDataCfg = SceneRuntime.Instance.TurretDataDict;
        }

        public void CreateTurret(FishNetMsgProtocol.SeatPlayer playerInfo, bool isSelf)
        {
            TurretData turretData;
            // Turret data key 1 is used in coin rooms and key 2 otherwise; a missing key leaves
            // turretData at its default.
            if (RoomType == (int)GameCitySceneType.GameCitySceneType_PvECoin)
            {
                TurretDataCfg.TryGetValue(1, out turretData);
            }
            else
            {
                TurretDataCfg.TryGetValue(2, out turretData);
            }
            TurretViewInfo viewInfo;
            // View layout is looked up by seat index, so seat 2 takes TurretViewCfg[2].
            TurretViewCfg.TryGetValue(playerInfo.seatindex, out viewInfo);
            TurretGroup[playerInfo.seatindex] = new Turret();
            TurretGroup[playerInfo.seatindex].Init(viewInfo, TurretParent, isSelf, playerInfo, turretData, SendNotification, RoomType);
            if (isSelf == true)
            {
                CurSelfTurret = TurretGroup[playerInfo.seatindex];
                SelfSeatID = playerInfo.seatindex;
                // The handlers of an earlier self turret are taken off first, so that each touch
                // is handled once after a rejoin or resync.
                Unsubscribe();
                Subscribe();
            }
            // Hides the waiting sprite now that the seat is taken.
            WaitJoinSpriteState(playerInfo.seatindex, false);
        }

        public Turret GetTurret(int seatIndex)
        {
            return TurretGroup[seatIndex];
        }


        public void RemoveTurret(int removeId)
        {
            // Removes at most one turret, the one at removeId, and then stops.
            for (int i = 0; i < TurretGroup.Length; i++)
            {
                // A seat with no turret in it is skipped.
                if (removeId == i && TurretGroup[i] != null)
                {
                    TurretGroup[i].DestroyObject();
                    WaitJoinSpriteState(removeId, true);
                    TurretGroup[i] = null;
                    return;
                }
            }
        }

        public void RemoveAll()
        {
            // Clears every seat and shows the waiting sprite of each seat that had a turret.
            for (int i = 0; i < TurretGroup.Length; i++)
            {
                if (TurretGroup[i] != null)
                {
                    TurretGroup[i].DestroyObject();
                    WaitJoinSpriteState(i, true);
                    TurretGroup[i] = null;
                }
            }
        }


        public void Update(float delta)
        {
            for (int i = 0; i < TurretGroup.Length; i++)
            {
                if (TurretGroup[i] != null)
                {
                    // Only occupied seats are ticked, each with the same frame delta.
                    TurretGroup[i].Uptate(delta);
                }
            }
        }

        public void OtherPlayerFire(CustomOperationMsgProtocol.CustomOperation copt)
        {
            // Fire messages for a seat without a turret are dropped.
            if (TurretGroup[copt.seatIndex] != null)
            {
                // The message coordinates are used as they are, with z set to 0.
                Vector3 aimPoint = new Vector3(copt.turretFire.x, copt.turretFire.y, 0);
                // With the lock skill the barrel is not aimed at the sent point; the target is
                // resolved by fish ID, and the mediator sets it as LockedFish when the
                // FindFishByFishIDResult notification returns. A fish ID of -1 sends no lookup.
                if (Utility.HasSkillBuffer(copt.turretFire.skillState, (int)SkillType.Lock))
                {
                    if (copt.turretFire.fishId != -1)
                    {
                        FindFishByFishIDVO findFishVO = new FindFishByFishIDVO();
                        findFishVO.seatIndex = copt.seatIndex;
                        findFishVO.fishID = copt.turretFire.fishId;
                        SendNotification("Fishing3D.FindFishByFishID", findFishVO, null);
                    }
                    TurretGroup[copt.seatIndex].Fire(aimPoint, copt.seatIndex);
                }
                else
                {
                    TurretGroup[copt.seatIndex].SetBarrelAngle(aimPoint, copt.seatIndex);
                    TurretGroup[copt.seatIndex].Fire(aimPoint, copt.seatIndex);
                }
            }
        }

        public void SwitchBetStep(int seatIndex, int betStep)
        {
            if (TurretGroup[seatIndex] != null)
            {
                TurretGroup[seatIndex].SetGunRate(betStep);
            }
        }

        public void SyncClientScore(int seatIndex, long score)
        {
            if (TurretGroup[seatIndex] != null)
            {
                TurretGroup[seatIndex].SetMoneyCount(score);
            }
        }

        //  如果是比赛场就是比赛分， 如果是普通渔场就为金币
        public void SyncServerScore(object pack)
        {
            // Room type 3 carries a match score payload and 2 a rate score payload; the pack must
            // match, or the cast throws. A seat with no turret in it is skipped.
            if (Utility.GetRoomType() == (int)GameCitySceneType.GameCitySceneType_GroundFish)
            {
                SyncMatchScoreVO syncMatchScoreVO = (SyncMatchScoreVO)pack;
                if (TurretGroup[syncMatchScoreVO.seatIndex] != null)
                {
                    TurretGroup[syncMatchScoreVO.seatIndex].SyncMatchRoomScore(syncMatchScoreVO.winScore, syncMatchScoreVO.thisWinScore, syncMatchScoreVO.bulletNum);
                }
            }
            else if (Utility.GetRoomType() == (int)GameCitySceneType.GameCitySceneType_PvECoin)
            {
                SyncRateScoreVO syncRateScoreVO = (SyncRateScoreVO)pack;
                if (TurretGroup[syncRateScoreVO.seatIndex] != null)
                {
                    TurretGroup[syncRateScoreVO.seatIndex].SyncRateRoomScore(syncRateScoreVO.totalScore, syncRateScoreVO.thisWinScore);
                }
            }
        }

        public void SyncBulletNum(int seatIndex, int bulletNum)
        {
            if (TurretGroup[seatIndex] != null)
            {
                TurretGroup[seatIndex].SetBulletNumber(bulletNum);
            }
        }

        /// <summary>
        ///  隐藏准备进入的ui  sprite
        /// </summary>
        public void WaitJoinSpriteState(int seatid, bool isActive)
        {
            // Only the child whose index equals seatid changes; a seat index at or beyond
            // childCount changes nothing.
            for(int i = 0; i < WaitEntryTra.childCount; i++)
            {
                if(seatid == i)
                {
                    WaitEntryTra.GetChild(i).gameObject.SetActive(isActive);
                    return;
                }
            }
        }

        /// <summary>
        /// Each call adds another copy of the handlers, which is why CreateTurret calls Unsubscribe
        /// just before this.
        /// </summary>
        public void Subscribe()
        {
            //点击开始
            EasyTouch.On_TouchStart += OnTouchStart;
            EasyTouch.On_LongTap += OnLongTap;
            EasyTouch.On_Swipe += OnSwipe;
        }

        public void Unsubscribe()
        {
            //点击开始
            EasyTouch.On_TouchStart -= OnTouchStart;
            EasyTouch.On_LongTap -= OnLongTap;
            EasyTouch.On_Swipe -= OnSwipe;
        }


        public void OnTouchStart(Gesture gesture)
        {
            // Aim points are viewport coordinates from 0 to 1 across the screen, so the screen
            // centre gives (0.5, 0.5).
            Vector3 aimPoint = Camera.main.ScreenToViewportPoint(gesture.position);
            CurTouchPoint = aimPoint;

            // With the lock skill the raw screen position is sent for a fish search instead of
            // firing, and the mediator sets the result as LockedFish; the early return also skips
            // the bullet check below.
            if (CurSelfTurret.HasSkillBuffer(SkillType.Lock))
            {
                SendNotification("Fishing3D.SearchCanLockedFish", new Vector3(gesture.position.x, gesture.position.y, 0), null);
                return;
            }
            else
            {
                CurSelfTurret.SetBarrelAngle(aimPoint, SelfSeatID);
                // In non-manual operation a touch only turns the barrel.
                if (CurSelfTurret.OptType == OperatorType.Manual)
                {
                    CurSelfTurret.Fire(aimPoint, SelfSeatID);
                }
            }
            // Ground-fish rooms remind the player to restart the match once the own turret has no
            // bullets left.
            if (CurSelfTurret.BulletNumber == 0 && RoomType == (int)GameCitySceneType.GameCitySceneType_GroundFish)
            {
                SendNotification("Fishing3D.RemindRestartMatch", null, null);
            }
        }

        public void OnLongTap(Gesture gesture)
        {
            Vector3 aimPoint = Camera.main.ScreenToViewportPoint(gesture.position);
            CurTouchPoint = aimPoint;
            // A long tap fires without turning the barrel, and does nothing under the lock skill
            // or in non-manual operation.
            if (!CurSelfTurret.HasSkillBuffer(SkillType.Lock) && CurSelfTurret.OptType == OperatorType.Manual)
            {
                CurSelfTurret.Fire(aimPoint, SelfSeatID);
            }
        }

        public void OnSwipe(Gesture gesture)
        {
            Vector3 aimPoint = Camera.main.ScreenToViewportPoint(gesture.position);
            CurTouchPoint = aimPoint;
            // A swipe aims and fires like a touch start but sends no lock search.
            if (!CurSelfTurret.HasSkillBuffer(SkillType.Lock))
            {
                CurSelfTurret.SetBarrelAngle(aimPoint, SelfSeatID);
                if (CurSelfTurret.OptType == OperatorType.Manual)
                {
                    CurSelfTurret.Fire(aimPoint, SelfSeatID);
                }
            }
        }

        public void RankChanged(SyncMatchRankVO rankVo)
        {
            // Only the own seat's rank is kept; ranks for other seats are dropped.
            if (rankVo.seatIndex == SelfSeatID)
            {
                CurSelfTurret.RankVo = rankVo;
            }
        }



        /// <summary>
        ///  destory the ui.
        /// </summary>
        public void Destroy()
        {
            GameObject.Destroy(this.gameObject);//clear ui resources.
        }
    }
}
