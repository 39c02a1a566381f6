using UnityEngine;

/// <summary>
/// 平台路径工具
/// </summary>
public static class MPlatformPathUtils
{
	/// <summary>
	/// StreamingAssets 的请求地址前缀, 以 "/" 结尾
	/// </summary>
	public static string GetStreamPath()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			return "jar:file://" + Application.dataPath + "!/assets/";
		}
		return "file://" + Application.streamingAssetsPath + "/";
	}
}
