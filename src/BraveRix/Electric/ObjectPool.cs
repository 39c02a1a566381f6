/*
 * Extension methods keep static state: per prefab, a list of inactive instances, and for each
 * spawned instance, the prefab it came from. Spawn pops an instance from the prefab's list or
 * instantiates one, activates it and records it. Recycle puts a recorded instance back only when
 * its prefab has a pool and otherwise destroys it, so CreatePool must run before recycling can
 * reuse anything. RecycleAll recycles every recorded instance of one prefab.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BraveRix.Electric
{
    /// <summary>
    /// Pools of instances per prefab: Spawn reuses a recycled instance or makes a new one.
    /// </summary>
    public static class ObjectPool
    {
        /// <summary>
        /// Prefab to its inactive instances ready for reuse.
        /// </summary>
        private static Dictionary<Component, List<Component>> pooledObjects = new Dictionary<Component, List<Component>>();
        /// <summary>
        /// Spawned instance to its prefab; an entry leaves this map only when Recycle returns the
        /// instance to a pool.
        /// </summary>
        private static Dictionary<Component, Component> spawnedObjects = new Dictionary<Component, Component>();

        public static void CreatePool<T>(this T prefab, int initialPoolSize) where T : Component
        {
            // A null prefab or an existing pool does nothing, so a second call does not add
            // instances.
            if (prefab == null || pooledObjects.ContainsKey(prefab))
            {
                return;
            }
            List<Component> list = new List<Component>();
            pooledObjects.Add(prefab, list);
            for (int i = 0; i < initialPoolSize; i++)
            {
                T obj = Object.Instantiate(prefab);
                obj.gameObject.SetActive(false);
                list.Add(obj);
            }
        }

        public static T Spawn<T>(this T prefab) where T : Component
        {
            List<Component> list;
            T obj = null;
            if (pooledObjects.TryGetValue(prefab, out list))
            {
                // Instances destroyed with their scene are skipped.
                while (obj == null && list.Count > 0)
                {
                    // Takes the last entry so removal is cheap. A destroyed Unity object compares
                    // equal to null, so the loop moves on to the next one.
                    obj = (T)list[list.Count - 1];
                    list.RemoveAt(list.Count - 1);
                }
            }
            if (obj == null)
            {
                obj = Object.Instantiate(prefab);
            }
            obj.gameObject.SetActive(true);
            // Recorded even without a pool, so a pool created later lets Recycle keep this
            // instance.
            spawnedObjects[obj] = prefab;
            return obj;
        }

        public static void Recycle<T>(this T obj) where T : Component
        {
            Component prefab;
            // Both the record and the pool must exist; anything else is destroyed.
            if (spawnedObjects.TryGetValue(obj, out prefab) && pooledObjects.ContainsKey(prefab))
            {
                spawnedObjects.Remove(obj);
                pooledObjects[prefab].Add(obj);
                obj.gameObject.SetActive(false);
            }
            else
            {
                Object.Destroy(obj.gameObject);
            }
        }

        public static void RecycleAll<T>(this T prefab) where T : Component
        {
            // The keys are copied first, because Recycle removes entries from spawnedObjects
            // during the loop.
            foreach (Component obj in spawnedObjects.Where(x => x.Value == prefab).Select(x => x.Key).ToList())
            {
                obj.Recycle();
            }
        }
    }
}
