/*
 * Lets static code run coroutines on one lazily created, scene-persistent CoroutineHost component.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 协程工具: 由一个常驻的隐藏对象代为运行协程
/// </summary>
public static class MCoroutineUtils
{
	public static Coroutine StartCoroutine(IEnumerator routine)
	{
		return MSingletonBehaviour<CoroutineHost>.GetInstance().StartCoroutine(routine);
	}

	private class CoroutineHost : MonoBehaviour
	{
	}
}
