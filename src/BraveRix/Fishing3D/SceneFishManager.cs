/*
 * Keeps the list of live fish created from server launch and sync messages, advances them every
 * frame, and answers lookups by ID, by screen position and for lock-on targets. Each fish takes
 * its path from the PathManager singleton and its prefab name from FishInfoDict in SceneRuntime,
 * so both must be loaded before the first message arrives. The constructor publishes the newest
 * instance in Current, which BubbleView uses to reach the fish. A fish stays in the list, and can
 * still be found, until its own Update returns false; at that point its GameObject is destroyed
 * and it is dropped.
 */
using System.Collections.Generic;
using UnityEngine;
using FishNetMsgProtocol;
using FishLogicSystem;
using LuaFramework;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 场景鱼管理: 按服务器的出鱼/同步消息创建鱼群, 每帧驱动, 查找与捕获
    /// </summary>
    public class SceneFishManager
    {
        // 子弹与气泡查找鱼用的当前场景
        public static SceneFishManager Current;

        /// <summary>
        /// Fish in creation order; lookups that return the first match follow this order.
        /// </summary>
        private List<Fish> fishList = new List<Fish>();
        private Transform fishRoot;

        public SceneFishManager()
        {
            Current = this;
        }

        public void LaunchFish(NetCmdPack cmdPack)
        {
            SRspServerFish msg = (SRspServerFish)cmdPack.msgPack;
            FishGroupInfo group = Singleton<FishResManager>.Instance.Groups[msg.groupid];
            for (int i = 0; i < group.Count; i++)
            {
                // Fish in a group get consecutive IDs from fishstartid, and each start time is
                // pushed back by Interval. With Interval 0.5, the third fish (i=2) starts at path
                // time -1, one second behind the first.
                CreateFish((ushort)(msg.fishstartid + i), group.FishType, msg.pathid, -i * group.Interval);
            }
        }

        public void LaunchAllFishByAsycScene(NetCmdPack cmdPack)
        {
            SRspSyncFishs msg = (SRspSyncFishs)cmdPack.msgPack;
            foreach (SRspSyncServerFish f in msg.fishs)
            {
                FishGroupInfo group = Singleton<FishResManager>.Instance.Groups[f.groupid];
                // Rebuilds a fish that is already moving. The server fishtime in milliseconds
                // becomes seconds, minus the fish's place in its group times Interval. For
                // example, 4000 ms at position 3 with Interval 0.5 gives 2.5 seconds.
                CreateFish((ushort)f.fishid, group.FishType, f.pathindex, f.fishtime / 1000f - f.fishgroup.poslistindex * group.Interval);
            }
        }

        private void CreateFish(ushort id, byte fishType, int pathIndex, float pathTime)
        {
            if (fishRoot == null)
            {
                // The root is created on the first fish and then reused; ClearAllFish leaves it in
                // place.
                fishRoot = new GameObject("FishRoot").transform;
            }
            FishInfo info;
            SceneRuntime.Instance.FishInfoDict.TryGetValue(fishType, out info);
            GameObject prefab = LuaHelper.GetResourceManager("Fishing3D").GetAssetObject(info.ResName) as GameObject;
            Fish fish = new Fish();
            fish.ID = id;
            fish.FishType = fishType;
            // A missing prefab still gives an empty GameObject, so the fish can be driven along
            // its path.
            fish.gameObject = prefab != null ? Object.Instantiate(prefab, fishRoot) : new GameObject("Fish");
            fish.gameObject.name = "Fish_" + id;
            fish.Path = Singleton<PathManager>.Instance.Paths[pathIndex];
            fish.PathTime = pathTime;
            fishList.Add(fish);
            // A zero-length update runs straight after creation, so the fish is processed once
            // before the next frame's Update.
            fish.Update(0);
        }

        public void Update(float delta)
        {
            // Walks backwards so that RemoveAt does not shift fish not yet visited.
            for (int i = fishList.Count - 1; i >= 0; i--)
            {
                if (!fishList[i].Update(delta))
                {
                    Object.Destroy(fishList[i].gameObject);
                    fishList.RemoveAt(i);
                }
            }
        }

        private bool CanLock(Fish fish)
        {
            // A fish is lockable when it is not delayed and not caught, and its screen position
            // lies in [0,width] x [0,height]; the edges count as inside.
            return !fish.Delay && !fish.Catched && fish.ScreenPos.x >= 0 && fish.ScreenPos.x <= Screen.width
                && fish.ScreenPos.y >= 0 && fish.ScreenPos.y <= Screen.height;
        }

        /// <summary>
        /// 屏幕内第一条可锁定的鱼
        /// </summary>
        public Fish SearchCanLockedFish()
        {
            return fishList.Find(CanLock);
        }

        /// <summary>
        /// 离屏幕位置最近的可锁定的鱼
        /// </summary>
        public Fish SearchCanLockedFish(Vector3 screenPos)
        {
            // An infinite radius makes HitTest return the nearest lockable fish, or null when none
            // is lockable.
            return HitTest(screenPos, float.MaxValue);
        }

        public Fish HitTest(Vector3 screenPos, float radius)
        {
            Fish found = null;
            foreach (Fish fish in fishList)
            {
                float d = ((Vector2)fish.ScreenPos - (Vector2)screenPos).magnitude;
                // Distance ignores z. Each accepted fish shrinks radius to its own distance, so a
                // later fish must be no farther to replace it, and on a tie the later fish wins.
                if (CanLock(fish) && d <= radius)
                {
                    found = fish;
                    radius = d;
                }
            }
            return found;
        }

        public Fish FindFishByID(ushort fishID)
        {
            // Returns the first fish with this ID, or null when none matches.
            return fishList.Find((Fish fish) => { return fish.ID == fishID; });
        }

        /// <summary>
        /// 捕获的鱼播放死亡后移除, 在此之前仍可按ID找到; 只击中时鱼不变
        /// </summary>
        public void CatchFish(ushort fishID, FishCatchEventType eventType)
        {
            Fish fish = FindFishByID(fishID);
            // Unknown IDs and events other than CATCHED leave the fish unchanged.
            if (fish != null && eventType == FishCatchEventType.CATCH_EVENT_CATCHED)
            {
                fish.Catched = true;
            }
        }

        public Fish[] GetAllFish()
        {
            // Returns a copy, so callers can loop over it while Update removes fish from the list.
            return fishList.ToArray();
        }

        public void ClearAllFish()
        {
            foreach (Fish fish in fishList)
            {
                Object.Destroy(fish.gameObject);
            }
            // Every fish object is destroyed first, so nothing is left orphaned when the list
            // empties.
            fishList.Clear();
        }
    }
}
