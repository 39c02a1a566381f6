using System.Collections;
using UnityEngine;

/// <summary>
/// 协程工具: 由一个常驻的隐藏对象代为运行协程
/// </summary>
public static class MCoroutineUtils
{
	private static MonoBehaviour _host;

	public static Coroutine StartCoroutine(IEnumerator routine)
	{
		if (_host == null)
		{
			GameObject go = new GameObject("MCoroutineUtils");
			Object.DontDestroyOnLoad(go);
			_host = go.AddComponent<CoroutineHost>();
		}
		return _host.StartCoroutine(routine);
	}

	private class CoroutineHost : MonoBehaviour
	{
	}
}
