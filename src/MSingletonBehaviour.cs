/*
 * Lazily creates one scene-persistent GameObject named after T, with T attached; a destroyed
 * instance counts as null and is rebuilt.
 */
using UnityEngine;

/// <summary>
/// 组件单例: 没有实例时创建一个常驻对象挂载
/// </summary>
public class MSingletonBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	public static T mInstance;

	public static T GetInstance()
	{
		if (mInstance == null)
		{
			GameObject go = new GameObject(typeof(T).Name);
			DontDestroyOnLoad(go);
			mInstance = go.AddComponent<T>();
		}
		return mInstance;
	}
}
