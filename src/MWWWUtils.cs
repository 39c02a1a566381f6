using System;
using System.Collections;
using UnityEngine.Networking;

/// <summary>
/// 网络请求工具
/// </summary>
public static class MWWWUtils
{
	/// <summary>
	/// GET 请求, 完成后回调 (请求, 错误); 成功时错误为 null
	/// </summary>
	public static IEnumerator WWWGetRequest(string url, Action<UnityWebRequest, string> callback)
	{
		using (UnityWebRequest w3 = UnityWebRequest.Get(url))
		{
			yield return w3.SendWebRequest();
			if (callback != null)
			{
				callback(w3, w3.error);
			}
		}
	}
}
