/*
 * Init asynchronously loads the FishRes text asset through the Fishing3D resource manager.
 * JsonUtility parses it into a fresh FishResManager, whose lists are copied into SceneRuntime
 * dictionaries keyed by id, name or seat. Only Groups is kept on this instance. The callback gets
 * false when the asset is missing and true once everything is stored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 从游戏的Data包加载配置表FishRes(json), 填充SceneRuntime的字典与鱼群表
    /// </summary>
    [Serializable]
    public class FishResManager
    {
        /// <summary>
        /// These lists are filled only in the parsed copy; on the instance that calls Init, only
        /// Groups is set.
        /// </summary>
        public List<FishInfo> Fish;
        public List<EffectInfo> Effects;
        public List<SkillInfo> Skills;
        public List<TurretViewInfo> TurretViews;
        public List<TurretData> Turrets;
        public List<FishGroupInfo> Groups;

        public void Init(Action<bool> callback)
        {
            LuaHelper.GetResourceManager("Fishing3D").LoadAsset("Data", "FishRes", false, (UnityEngine.Object obj) =>
            {
                TextAsset text = obj as TextAsset;
                if (text == null)
                {
                    // Nothing is stored in this case.
                    Debug.LogError("[ERROR] FishRes not found!");
                    callback(false);
                    return;
                }
                // A new object, so the caller's other lists stay as they were.
                FishResManager data = JsonUtility.FromJson<FishResManager>(text.text);
                SceneRuntime runtime = Singleton<SceneRuntime>.Instance;
                // Assignment by indexer: a later entry with the same key replaces the earlier one
                // instead of throwing.
                foreach (FishInfo info in data.Fish) runtime.FishInfoDict[info.ID] = info;
                foreach (EffectInfo info in data.Effects) runtime.EffectInfoDict[info.Name] = info;
                foreach (SkillInfo info in data.Skills) runtime.SkillInfoDict[info.ID] = info;
                foreach (TurretViewInfo info in data.TurretViews) runtime.TurretViewDict[info.SeatIndex] = info;
                foreach (TurretData info in data.Turrets) runtime.TurretDataDict[info.ID] = info;
                Groups = data.Groups;
                callback(true);
            });
        }
    }
}
