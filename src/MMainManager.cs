/*
 * Runs the main screen and the coupon redemption flow. A scan opens the QR window, and a non-empty
 * result is saved in the shared game data as Scan_Code and checked; on success the write-off panel
 * opens with OnClickResult as its callback, otherwise the error panel shows the error text.
 * Confirming asks yes/no, and yes destroys the write-off panel, calls the use-coupon handler with
 * the saved code, shows its message as a tip and recreates the main screen. Logout asks for
 * confirmation, marks the player offline and steps the game back to its initial state.
 */
using UnityEngine;
using System;
using GameCenterSDK;

public class MMainManager : MTokenUtils
{
    #region 必备参数
    public static MMainManager mInstance { get; private set; }

    /// <summary>
    /// Init calls Add on this manager, so it has to be assigned before the first Init.
    /// </summary>
    public static MTokenManager<MMainManager> parent;

    public GameObject BtnLogout;
    public GameObject BtnScanCode;
    #endregion

    #region static method
    public static MMainManager Init()
    {
        MMainManager mInitObject = parent.Add();
        if (mInitObject == null)
        {
            return null;
        }
        mInitObject.SetParam();
        return mInitObject;
    }
    #endregion



    public void SetParam()
    {
        RefreshDisplay();
    }

    #region 生命周期函数
    private void OnDestroy()
    {
        mInstance = null;
    }


    private void OnDisable()
    {
        if (BtnLogout != null)
        {
            UIEventListener.Get(BtnLogout.gameObject).onClick -= OnClickEvent_Logout;
        }
        if (BtnScanCode != null)
        {
            UIEventListener.Get(BtnScanCode.gameObject).onClick -= OnClickEvent_ScanCode;
        }
    }

    private void OnEnable()
    {
        if (BtnLogout != null)
        {
            UIEventListener.Get(BtnLogout.gameObject).onClick += OnClickEvent_Logout;
        }
        if (BtnScanCode != null)
        {
            UIEventListener.Get(BtnScanCode.gameObject).onClick += OnClickEvent_ScanCode;
        }
    }


    private void Awake()
    {
        if (mInstance != null)
        {
            Destroy(gameObject);
            return;
        }
        mInstance = this;
    }

    private void Start()
    {
    }
    #endregion


    /// <summary>
    /// 刷新显示
    /// </summary>
    private void RefreshDisplay()
    {

    }


    /// <summary>
    /// 物体销毁
    /// </summary>
    public override void Vanish()
    {
        base.Vanish();
    }





    #region 按钮点击事件
    public void OnClickEvent_Logout(GameObject button)
    {
        MessageDialog.Show("您是否要注销吗?", "", 0, MessageDialogEnum.Style.OkAndCancel, OnResult_LogoutGameEvent);
    }

    public void OnClickEvent_ScanCode(GameObject button)
    {
        CallScanWindow();
        // The screen is removed right after the scanner opens; the scan callback and the coupon
        // callbacks after it are bound to this object's methods, not looked up through mInstance.
        Vanish();
    }
    #endregion




    #region 公共方法
    /// <summary>
    /// 注销提示窗口的回调
    /// </summary>
    /// <param name="result"></param>
    private void OnResult_LogoutGameEvent(MessageDialogEnum.Result result)
    {
        if (result == MessageDialogEnum.Result.Ok)
        {
            LogoutToResetData();
        }
    }

    /// <summary>
    /// 注销登录后恢复登录界面
    /// </summary>
    public void LogoutToResetData()
    {
        MGlobalDefine.getInstance().MGameData.IsOnlineStatus = false;
        // Both flags are written before ExecuteStep, so they already hold the logged-out values
        // when the game returns to STATE_INIT.
        MGlobalDefine.getInstance().MGameData.LogoutStates = 1;
        MGlobalController.ExecuteStep(GameStates.STATE_INIT);
        Vanish();
    }

    /// <summary>
    /// 调用扫描二维码窗口
    /// </summary>
    public void CallScanWindow()
    {
        Action<string> mRunAction = (mReturns) =>
        {
            // A null or empty result is ignored: Scan_Code keeps its earlier value and no check
            // starts.
            if (!string.IsNullOrEmpty(mReturns))
            {
                MGlobalDefine.getInstance().MGameData.Scan_Code = mReturns;
                CheckScanCodeInfo(MGlobalDefine.getInstance().MGameData.Scan_Code);
            }
        };
        MQrcodeManager.Init(mRunAction);
    }

    /// <summary>
    /// 读取扫描二维码的信息 检测是否是合法的优惠券
    /// </summary>
    /// <param name="codeInfo"></param>
    private void CheckScanCodeInfo(string codeInfo)
    {
        Action<string, MCouponResults> mRunAction = (mError, mCouponInfo) =>
        {
            // A null error means the check passed; any non-null text, even an empty string, goes
            // to the error panel.
            if (mError == null)
            {
                MWriteOffManager.Init(mCouponInfo, OnClickResult);
            }
            else
            {
                MErrorCode.Init(mError);
            }
        };
        MInterfaceCommon.mInstance.Execute_CheckCouponHandler(codeInfo, mRunAction);
    }

    /// <summary>
    /// 确认核销窗口的回调
    /// </summary>
    /// <param name="result"></param>
    private void OnClickResult(RadioButtons.Result result)
    {
        if (result == RadioButtons.Result.CONFIRMED)
        {
            // CONFIRMED leaves the write-off panel open behind the dialog until
            // OnResult_ConfirmCoupon destroys it. On CANCELED the panel has already destroyed
            // itself, and the scanner is reopened here.
            MessageDialog.Show("您是否确认核销该优惠券?", "", 0, MessageDialogEnum.Style.OkAndCancel, OnResult_ConfirmCoupon);
        }
        else
        {
            CallScanWindow();
        }
    }

    /// <summary>
    /// 调用使用优惠券接口
    /// </summary>
    /// <param name="result"></param>
    private void OnResult_ConfirmCoupon(MessageDialogEnum.Result result)
    {
        if (result == MessageDialogEnum.Result.Ok)
        {
            // The panel is reached through MWriteOffManager.mInstance, so it must still be open
            // when Ok is pressed; on Cancel it stays open.
            MWriteOffManager.mInstance.DestroyObj();
            Action<string> mRunAction = (mError) =>
            {
                // One callback serves success and failure: whatever text the handler passes is
                // shown at the origin for 3 seconds, then the main screen is recreated.
                MessageTips.Init(mError, Vector3.zero, true, 3f);
                Init();
            };
            // Sends the code saved by the latest non-empty scan, read back from game data.
            MInterfaceCommon.mInstance.Execute_UseCouponHandler(MGlobalDefine.getInstance().MGameData.Scan_Code, mRunAction);
        }
    }
    #endregion





}
