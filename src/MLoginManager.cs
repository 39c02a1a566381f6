/*
 * Builds the login panel under StartWindow. Init loads and caches the prefab, instantiates it and
 * pre-fills any saved credentials. A click copies the inputs into the shared PlayerInfo and calls
 * the login handler. On success the panel destroys itself and the startup controller moves to the
 * main window; otherwise an error dialog appears and the panel stays.
 */
using GameCenterSDK;
using UnityEngine;

/// <summary>
/// 登录界面 (在启动界面上): 账号, 密码, 记住密码, 登录; 失败时弹窗提示
/// </summary>
public class MLoginManager : MTokenUtils
{
    #region 必备参数
    public UIInput InputName;

    public UIInput InputPassword;

    public UIToggle ToggleRemember;

    public GameObject BtnLogin;

    /// <summary>
    /// Shared by all instances, so the prefab is loaded from Resources only until a load succeeds.
    /// </summary>
    private static GameObject _prefab = null;
    #endregion

    #region static method
    public static MLoginManager Init()
    {
        _prefab = GetPrefab(_prefab, "Main/Panel_Login");
        MLoginManager mInitObject = CreateInstance<MLoginManager>(_prefab, "StartWindow");
        // Null when the prefab is missing or no active StartWindow exists; SetParam is then
        // skipped.
        if (mInitObject == null)
        {
            return null;
        }
        mInitObject.SetParam();
        return mInitObject;
    }
    #endregion

    /// <summary>
    /// 记住密码时填入保存的账号密码
    /// </summary>
    public void SetParam()
    {
        MDataPlayerInfo info = MCallSDKData.getInstance().PlayerInfo;
        ToggleRemember.value = info.Rememb == 1;
        if (ToggleRemember.value)
        {
            InputName.value = info.LoginName;
            InputPassword.value = info.LoginPwd;
        }
    }

    #region 生命周期函数
    private void OnEnable()
    {
        // Subscribing here and removing the handler in OnDisable keeps one handler per activation,
        // not one added on every enable.
        UIEventListener.Get(BtnLogin).onClick += OnClickEvent_Login;
    }

    private void OnDisable()
    {
        UIEventListener.Get(BtnLogin).onClick -= OnClickEvent_Login;
    }
    #endregion

    #region 按钮点击事件
    public void OnClickEvent_Login(GameObject button)
    {
        // 登录成功时保存的是 PlayerInfo 的账号信息
        MDataPlayerInfo info = MCallSDKData.getInstance().PlayerInfo;
        info.LoginName = InputName.value;
        info.LoginPwd = InputPassword.value;
        info.Rememb = ToggleRemember.value ? 1 : 0;
        MInterfaceCommon.mInstance.Execute_LoginHandler(info.LoginName, info.LoginPwd, OnResult_Login);
    }
    #endregion

    private void OnResult_Login(string error)
    {
        if (error == null)
        {
            // The panel is destroyed before the main window is opened.
            DestroyObj();
            MGlobalController.ExecuteStep(GameStates.STATE_MAINWINDOW);
        }
        else
        {
            MessageDialog.Show(error, "", 0, MessageDialogEnum.Style.Ok, null);
        }
    }
}
