/*
 * Keeps the robot turrets shown for the seats at the table. Initialize must run before any other
 * method because it creates RobotList and takes the turret view, turret data and skill tables from
 * SceneRuntime. CreateRobot builds a Robot from a seat player and adds it to the list. Update
 * advances every listed robot each frame. Remove and RemoveAll destroy robots' objects and drop
 * them from the list, and SetFishCache gives every robot the same target fish.
 */
using FishNetMsgProtocol;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace BraveRix.Fishing3D
{
    public class RobotView
    {
        /// <summary>
        /// Holds only the most recently created robot, while RobotList holds all of them.
        /// </summary>
        private Robot RobotIns;
        private List<Robot> RobotList;
        private Transform RobotParent;
        private Dictionary<int, TurretViewInfo> TurretViewDic;
        private Dictionary<int, TurretData> TurretDataDic;
        private Dictionary<int, SkillInfo> SkillDataDic;

        public RobotView()
        {
        }

        ~RobotView()
        {
        }

        public void Initialize()
        {
            RobotParent = Singleton<SceneRuntime>.Instance.UICamera.Find("FTurretPanel(Clone)/Parent").transform;
            TurretViewDic = Singleton<SceneRuntime>.Instance.TurretViewDict;
            TurretDataDic = Singleton<SceneRuntime>.Instance.TurretDataDict;
            SkillDataDic = Singleton<SceneRuntime>.Instance.SkillInfoDict;
            RobotList = new List<Robot>();
        }

        public void Update(float delta)
        {
            if (RobotList != null && RobotList.Count > 0)
            {
                for (int i = 0; i < RobotList.Count; i++)
                {
                    if (RobotList[i] != null)
                    {
                        RobotList[i].Update(delta);
                    }
                    else
                    {
                        RobotList.Remove(RobotList[i]);
                    }
                }
            }
        }

        public void CreateRobot(SeatPlayer player)
        {
            RobotIns = new Robot();
            TurretViewInfo _viewInfo;
            // The view layout is chosen by seat index. If the seat has no entry, _viewInfo stays
            // null and is still passed to Attribute.
            TurretViewDic.TryGetValue(player.seatindex,out _viewInfo);
            TurretData _data;
            // Every robot uses the turret data stored under key 1, whatever its seat.
            TurretDataDic.TryGetValue(1,out _data);
            RobotIns.Attribute(player, _viewInfo, _data, RobotParent);
            RobotList.Add(RobotIns);
        }

        public void Remove(int seatIndex)
        {
            // Walks backwards so that removing an entry does not shift robots that have not been
            // checked yet. Every robot with the matching seat is removed, not just the first.
            for (int i = RobotList.Count - 1; i >= 0; i--)
            {
                if (RobotList[i].SeatIndex == seatIndex)
                {
                    RobotList[i].DestroyObject();
                    RobotList.Remove(RobotList[i]);
                }
            }
        }

        public void RemoveAll()
        {
            for (int i = RobotList.Count - 1; i >= 0; i--)
            {
                RobotList[i].DestroyObject();
                RobotList.Remove(RobotList[i]);
            }
        }

        /// <summary>
        /// Returns the first robot whose SeatIndex matches. If none matches it logs an error and
        /// returns null.
        /// </summary>
        private Robot GetRobot(int seatIndex)
        {
            for (int i = 0; i < RobotList.Count; i++)
            {
                if (RobotList[i].SeatIndex == seatIndex)
                {
                    return RobotList[i];
                }
            }
            Debug.LogError("Get Robot From RobotList Is Null!");
            return null;
        }

        public void SetFishCache(Fish fish)
        {
            if (RobotList != null && RobotList.Count>0)
            {
                for (int i = 0; i < RobotList.Count; i++)
                {
                    RobotList[i].LockedFish = fish;
                }
            }
        }
    }
}
