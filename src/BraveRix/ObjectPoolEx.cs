/*
 * Reuses GameObject-backed objects: Create builds a wrapper from the factory, instantiates the
 * prefab under parent and calls Awake once; Spawn pops the most recently returned wrapper or
 * creates one when the stack is empty, and Despawn pushes it back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix
{
    /// <summary>
    /// GameObject对象池: 预制体实例挂在parent下, Spawn时激活, Despawn时隐藏回收
    /// </summary>
    public class ObjectPoolEx
    {
        private GameObject prefab;
        private Transform parent;
        private Func<IPoolObject> factory;
        private Stack<IPoolObject> freeList = new Stack<IPoolObject>();
        public Action<IPoolObject> onSpawn;
        public Action<IPoolObject> onDespawn;

        public ObjectPoolEx(GameObject prefab, Transform parent, int preload, Func<IPoolObject> factory)
        {
            this.prefab = prefab;
            this.parent = parent;
            this.factory = factory;
            for (int i = 0; i < preload; i++)
            {
                IPoolObject obj = Create();
                // Preloaded instances start inactive so only Spawn shows them.
                obj.PoolObject.SetActive(false);
                freeList.Push(obj);
            }
        }

        private IPoolObject Create()
        {
            IPoolObject obj = factory();
            obj.PoolObject = UnityEngine.Object.Instantiate(prefab, parent);
            obj.ObjectPool = this;
            obj.Awake();
            return obj;
        }

        public T Spawn<T>() where T : IPoolObject
        {
            IPoolObject obj = freeList.Count > 0 ? freeList.Pop() : Create();
            obj.PoolObject.SetActive(true);
            if (onSpawn != null) onSpawn(obj);
            // Throws InvalidCastException when the factory's object is not a T.
            return (T)obj;
        }

        public void Despawn(IPoolObject obj)
        {
            // Contains scans the stack, so a repeated Despawn is ignored at linear cost.
            if (freeList.Contains(obj)) return;
            if (onDespawn != null) onDespawn(obj);
            // A destroyed GameObject compares null in Unity, yet the wrapper is still pooled.
            if (obj.PoolObject != null) obj.PoolObject.SetActive(false);
            freeList.Push(obj);
        }
    }
}
