using UnityEngine;

/// <summary>
/// JSON 解析工具
/// </summary>
public static class MJsonHelper
{
	public static T Deserialize<T>(string json)
	{
		return JsonUtility.FromJson<T>(json);
	}
}
