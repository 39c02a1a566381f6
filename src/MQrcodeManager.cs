/*
 * Handles the scan panel. Init creates it under MainWindow, stores the callback and starts the
 * device scan. OnScanResult destroys the panel, reopens the home screen when the code is empty,
 * and passes the code to the stored callback in every case.
 */
using System;
using UnityEngine;

/// <summary>
/// 扫码界面: 打开设备扫码, 设备以 UnitySendMessage("MQrcodeManager", "OnScanResult", code) 回传结果;
/// 空结果为取消, 回到主页
/// </summary>
public class MQrcodeManager : MTokenUtils
{
    #region 必备参数
    private Action<string> mOnCode;

    private static GameObject _prefab = null;
    #endregion

    #region static method
    public static MQrcodeManager Init(Action<string> onCode)
    {
        _prefab = GetPrefab(_prefab, "Main/Panel_Scan");
        MQrcodeManager mInitObject = CreateInstance<MQrcodeManager>(_prefab, "MainWindow");
        if (mInitObject == null)
        {
            return null;
        }
        // 原生回调按对象名查找
        mInitObject.name = "MQrcodeManager";
        mInitObject.mOnCode = onCode;
        Debug.Log("[MagicSDK]ScanQrcode");
        MInterfaceDefault.mInstance.ExecuteScanQrcode();
        return mInitObject;
    }
    #endregion

    /// <summary>
    /// 扫码结果
    /// </summary>
    public void OnScanResult(string code)
    {
        DestroyObj();
        if (string.IsNullOrEmpty(code))
        {
            MMainManager.Init();
        }
        // This runs for empty codes too, so the callback must treat null or empty as a cancel.
        mOnCode(code);
    }
}
