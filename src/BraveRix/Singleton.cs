/*
 * Creates T with new() on first Instance access and returns it afterwards; access is not
 * synchronized.
 */
namespace BraveRix
{
    /// <summary>
    /// 单例: 第一次取Instance时创建
    /// </summary>
    public class Singleton<T> where T : new()
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new T();
                }
                return instance;
            }
        }
    }
}
