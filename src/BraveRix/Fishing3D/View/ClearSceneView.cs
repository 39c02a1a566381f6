/*
 * Plays a clear-scene wave sweeping in either direction and puts the live fish under it. ShowWave
 * ends any running wave, turns the shared PathManager wave path for the chosen direction, and
 * fetches the cached wave for that direction, creating it on first use. It then resets the wave
 * and gives each fish not flagged Delay or Catched a FishOptTimer bound to that wave and path. The
 * caller must call Update every frame to advance the wave, and HideWave cuts it short.
 */
using PathologicalGames;
using UnityEngine;
using LuaFramework;

namespace BraveRix.Fishing3D.View
{
    public class ClearSceneView
    {
        public const string NAME = "Fishing3D.ClearSceneView";

        /// <summary>
        /// The wave now playing. When it is null, Update returns false and HideWave does nothing.
        /// </summary>
        private ClearSceneWave lastWave;
        /// <summary>
        /// One instance is cached per direction. Each is built on first use and reused afterwards.
        /// </summary>
        private ClearSceneWave leftWave;
        private ClearSceneWave rightWave;

        public ClearSceneView()
        {
        }

        ~ClearSceneView()
        {
        }

        public void ShowWave(bool leftToRight, Fish[] fishList)
        {
            // The previous wave is stopped before the new one starts, even if this call later
            // returns early.
            if (this.lastWave != null)
            {
                this.lastWave.ForceEnd();
            }

            if (leftToRight)
            {
                // One shared wave path serves both directions: it is turned 0 degrees about the up
                // axis here and 180 degrees below. It must be set before the fish timers are built
                // on it.
                Singleton<PathManager>.Instance.WavePath.SetWorldMatrix(
                    Matrix4x4.TRS(Vector3.zero, Quaternion.AngleAxis(0, Vector3.up), Vector3.one));

                if (this.leftWave == null)
                {
                    // If the asset is not loaded yet this stays null, and the next call tries
                    // again.
                    this.leftWave = GetClearSceneWave("ClearScene_Wave_0");
                }

                this.lastWave = this.leftWave;
            }
            else
            {
                Singleton<PathManager>.Instance.WavePath.SetWorldMatrix(
                    Matrix4x4.TRS(Vector3.zero, Quaternion.AngleAxis(180, Vector3.up), Vector3.one));

                if (this.rightWave == null)
                {
                   this.rightWave = GetClearSceneWave("ClearScene_Wave_1");
                }

                this.lastWave = this.rightWave;
            }

            // No wave could be made, so the fish keep their current operations.
            if (this.lastWave == null)
            {
                return;
            }
            // The cached wave is reused, so it is reset to start over.
            this.lastWave.Reset();
            if (fishList != null)
            {
                //确保仅处理激活状态的鱼
                for (int i = 0; i < fishList.Length; i++)
                {
                    Fish fish = fishList[i];

                    if (!fish.Delay && !fish.Catched)
                    {
                        //调整鱼处于波浪下方
                        FishOptTimer fishOpt = new FishOptTimer(this.lastWave,
                            Singleton<PathManager>.Instance.WavePath, leftToRight);
                        // Clearing first leaves the wave timer as the fish's only operation.
                        fish.ClearOpt();
                        fish.AddOpt(fishOpt);
                    }
                }
            }
        }

        public void HideWave()
        {
            if (this.lastWave != null)
            {
                this.lastWave.ForceEnd();
            }
        }

        /// <summary>
        /// Returns true while the current wave is still running.
        /// </summary>
        public bool Update(float delta)
        {
            if (this.lastWave != null)
            {
                // False means the wave has finished, so the reference is dropped and later calls
                // return false.
                if (!this.lastWave.Update(delta))
                {
                    this.lastWave = null;
                    return false;
                }
                else
                {                  
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        private ClearSceneWave GetClearSceneWave(string name)
        {
            Object clearSceneWaveObj = LuaHelper.GetResourceManager("Fishing3D").GetAssetObject(name);

            if (clearSceneWaveObj != null)
            {
                GameObject waveObject = Object.Instantiate(clearSceneWaveObj) as GameObject;
                // The new copy starts inactive.
                waveObject.SetActive(false);
                return new ClearSceneWave(waveObject, 4f, 0);
            }
            else
            {
                Debug.LogWarningFormat("[WARN] ClearScene_Wave_0 Loading in the background ! See Effect Module");
                return null;
            }
        }
    }
}
