using System.Collections;

namespace AssetBundles
{
    /// <summary>
    /// A load stepped by AssetBundleManager.Update and yielded by coroutines until IsDone.
    /// </summary>
    public abstract class AssetBundleLoadOperation : IEnumerator
    {
        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return !IsDone();
        }

        public void Reset()
        {
        }

        // 还在等待AB包时返回 true
        abstract public bool Update();

        abstract public bool IsDone();
    }
}
