/*
 * Maps names to ObjectPoolEx instances. AddObjectPool builds a pool from a prefab, a root and a
 * factory, then attaches the spawn and despawn hooks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix
{
    /// <summary>
    /// 按名字管理的对象池, 没有该名字的池时返回null
    /// </summary>
    public class DictionaryObjectPoolEx
    {
        private Dictionary<string, ObjectPoolEx> pools = new Dictionary<string, ObjectPoolEx>();

        public ObjectPoolEx this[string name]
        {
            get
            {
                ObjectPoolEx pool;
                pools.TryGetValue(name, out pool);
                return pool;
            }
        }

        public void AddObjectPool(string name, GameObject prefab, Transform root, Action<IPoolObject> onSpawn, Action<IPoolObject> onDespawn, Func<IPoolObject> factory)
        {
            ObjectPoolEx pool = new ObjectPoolEx(prefab, root, 0, factory);
            pool.onSpawn = onSpawn;
            pool.onDespawn = onDespawn;
            // Adding a pool under an existing name replaces that pool instead of throwing.
            pools[name] = pool;
        }
    }
}
