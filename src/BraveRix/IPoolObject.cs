/*
 * Contract for pooled objects; ObjectPoolEx sets PoolObject and ObjectPool on each new instance,
 * then calls Awake.
 */
using UnityEngine;

namespace BraveRix
{
    /// <summary>
    /// 对象池中的对象: Awake在实例化后调用一次
    /// </summary>
    public interface IPoolObject
    {
        GameObject PoolObject { get; set; }
        ObjectPoolEx ObjectPool { get; set; }
        void Awake();
    }
}
