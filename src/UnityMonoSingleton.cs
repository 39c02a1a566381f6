using UnityEngine;

/// <summary>
/// 组件单例 (iOS SDK 使用): 同 MSingletonBehaviour
/// </summary>
public class UnityMonoSingleton<T> where T : MonoBehaviour
{
	public static T Instance
	{
		get { return MSingletonBehaviour<T>.GetInstance(); }
	}
}
