/*
 * Loads the fish path table asynchronously from the Fishing3D Data bundle as JSON and copies the
 * parsed fish paths and wave path into this instance. Init's callback reports whether loading
 * worked. Paths should be indexed only after the callback has reported true, because
 * SceneFishManager reads Paths through the PathManager singleton each time it creates a fish.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 从游戏的Data包加载路径表Paths(json): 鱼的路径与鱼潮路径
    /// </summary>
    [Serializable]
    public class PathManager
    {
        public List<FishPath> Paths;
        public FishPath WavePath;

        public void Init(Action<bool> callback)
        {
            LuaHelper.GetResourceManager("Fishing3D").LoadAsset("Data", "Paths", false, (UnityEngine.Object obj) =>
            {
                TextAsset text = obj as TextAsset;
                // A missing asset and one that is not a TextAsset both end here with
                // callback(false), and Paths and WavePath are left as they were.
                if (text == null)
                {
                    Debug.LogError("[ERROR] Paths not found!");
                    callback(false);
                    return;
                }
                // Parses into a temporary instance, then copies both fields so that callers
                // holding this instance see the loaded data.
                PathManager data = JsonUtility.FromJson<PathManager>(text.text);
                Paths = data.Paths;
                WavePath = data.WavePath;
                callback(true);
            });
        }
    }
}
