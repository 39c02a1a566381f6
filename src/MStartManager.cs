using UnityEngine;

/// <summary>
/// 启动界面 (Logo)
/// </summary>
public class MStartManager : MonoBehaviour
{
	public static MStartManager mInstance;

	void Awake()
	{
		mInstance = this;
	}

	/// <summary>
	/// 显示或隐藏启动界面, 登录成功后隐藏
	/// </summary>
	public static void SetLogoDisplay(bool show)
	{
		if (mInstance != null)
		{
			mInstance.gameObject.SetActive(show);
		}
	}
}
