/*
 * Lazily builds one shared instance per type argument T, using double-checked locking so the lock
 * is taken only until that instance exists; each handler below gets its getInstance result from
 * here.
 */
namespace GameCenterSDK
{
    public class MBaseSingleton<T> : object where T : class, new()
    {
        private static readonly object syslock = new object();

        private static T _instance;

        public static T getInstance()
        {
            if (_instance == null)
            {
                lock (syslock)
                {
                    // 第二个线程就不会再创建实例
                    if (_instance == null)
                    {
                        _instance = new T();
                    }
                }
            }

            return _instance;
        }
    }
}
