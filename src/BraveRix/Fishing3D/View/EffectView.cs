/*
 * Keeps one object pool per effect name, built on demand from prefabs loaded in the background,
 * plus the list of effects now playing. LoadEffectResAsync must run first: until a prefab's load
 * callback has stored it, Display for that name logs a warning and shows nothing. Once a pool
 * exists, Display spawns and places an effect and adds it to the list, Update ticks every listed
 * effect, and the pool's despawn hook takes an effect off the list again.
 */
using UnityEngine;
using LuaFramework;
using System.Collections.Generic;

namespace BraveRix.Fishing3D.View
{
    //特效管理
    public class EffectView
    {
        public const string NAME = "EffectView";

        /// <summary>
        /// Indexed by effect name; a name with no pool yet reads as null, which is how Display
        /// decides to build one.
        /// </summary>
        private DictionaryObjectPoolEx objectPoolDict = new DictionaryObjectPoolEx();
        private List<Effect> effectList = new List<Effect>();

        private Transform poolRoot = null;
        /// <summary>
        /// Created on first use and parented under the UI camera at local origin with unit scale,
        /// so every pooled effect shares this one root.
        /// </summary>
        private Transform PoolRoot
        {
            get
            {
                if (this.poolRoot == null)
                {
                    GameObject go = new GameObject("EffetPoolRoot");
                    go.layer = 8;
                    this.poolRoot = go.transform;

                    //把root放在UICamera的子节点上，不然会有渲染队列问题
                    this.poolRoot.parent = SceneRuntime.Instance.UICamera;
                    this.poolRoot.localPosition = Vector3.zero;
                    this.poolRoot.localScale = Vector3.one;
                }

                return this.poolRoot;
            }
        }

        private Dictionary<string, GameObject> prefabDict;
        public void LoadEffectResAsync()
        {
            // A non-null dictionary means loading has already started, so a second call does
            // nothing.
            if (this.prefabDict != null) return;

            this.prefabDict = new Dictionary<string, UnityEngine.GameObject>();
            ResourceManager resourceManager = LuaHelper.GetResourceManager("Fishing3D");
            // Copies the keys first so the loop walks a fixed snapshot of the effect table.
            List<string> resKeys = new List<string>(SceneRuntime.Instance.EffectInfoDict.Keys);
            for (int i = 0; i < resKeys.Count; i++)
            {
                // Declared inside the loop so each load callback captures its own name, not the
                // last one.
                string embeddedAssetName = resKeys[i];
                resourceManager.LoadAsset("Effects", embeddedAssetName, false,
                (Object prefab) =>
                {
                    this.prefabDict.Add(embeddedAssetName, prefab as GameObject);
                });
            }
        }

        public void Display(DisplayEffectVO vo)
        {
            // A pool is built on the first request for a name, not during loading.
            if(this.objectPoolDict[vo.name] == null)
            {
                // Create the pool for this effect
                GameObject go;
                if (this.prefabDict != null && this.prefabDict.TryGetValue(vo.name, out go))
                {
                    this.objectPoolDict.AddObjectPool(vo.name, go, this.PoolRoot,
                    (IPoolObject poolObject) =>
                    {
                        CustomSpwanAction(poolObject);
                    },
                    (IPoolObject poolObject) =>
                    {
                        CustomDespawnAction(poolObject);
                    },
                    () =>
                    {
                        return new Effect();
                    });
                }
                else
                {
                    Debug.LogWarningFormat("[WARN] {0} Loading in the background !", vo.name);
                    return;
                }
            }
            
            // Position comes from the request, scale is set back to one and Reset runs before the
            // effect is tracked, so a reused pooled effect does not carry state over from its
            // previous run.
            Effect tmpEffect = this.objectPoolDict[vo.name].Spawn<Effect>();
            tmpEffect.PoolObject.transform.position = vo.position;
            tmpEffect.PoolObject.transform.localScale = Vector3.one;
            tmpEffect.Reset();
            this.effectList.Add(tmpEffect);
        }

        private void CustomSpwanAction(IPoolObject poolObject)
        {
        }

        private void CustomDespawnAction(IPoolObject poolObject)
        {
            Effect effect = (Effect)poolObject;
            // Moves the object to a fixed distant point instead of deactivating it, and drops it
            // from the list so Update stops ticking it.
            effect.PoolObject.transform.position = new Vector3(-3000, -3000, -3000);
            this.effectList.Remove(effect);
        }
        
        public void Update(float delta)
        {
            // Walks backwards because an effect's Update may despawn it, and that removes it from
            // this list without shifting the effects still to be updated.
            for (int i = this.effectList.Count - 1; i >= 0; i--)
            {
                this.effectList[i].Update(delta);
            }
        }
    }
}
