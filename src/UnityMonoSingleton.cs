using UnityEngine;

/// <summary>
/// 组件单例 (iOS SDK 使用): 没有实例时创建一个常驻对象挂载
/// </summary>
public class UnityMonoSingleton<T> where T : MonoBehaviour
{
	private static T _instance;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject(typeof(T).Name);
				Object.DontDestroyOnLoad(go);
				_instance = go.AddComponent<T>();
			}
			return _instance;
		}
	}
}
