using UnityEngine;

/// <summary>
/// 原生回调接收对象: 原生层以 UnitySendMessage("MCallbackManager", "OnCallBack", msg) 回调,
/// 消息转交 MInterfaceDefault.mInstance.OnListenerCallBack
/// </summary>
public class MCallbackManager : MonoBehaviour
{
	public static void InitCallback()
	{
		MSingletonBehaviour<MCallbackManager>.GetInstance();
	}

	public void OnCallBack(string result)
	{
		MInterfaceDefault.mInstance.OnListenerCallBack(result);
	}
}
