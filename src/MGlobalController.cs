/*
 * Drives app startup as a chain of GameStates. Each ExecuteStep case does its work and then calls
 * ExecuteStep with the next state, either directly or from an SDK or dialog callback. The path is
 * INIT, CHECKFORUPDATES, FIRSTRUN and ONLINESTATUS, then either MAINWINDOW or READLOGININFO;
 * READLOGININFO ends in MAINWINDOW or LOGINWINDOW. The static UI root is built once and outlives
 * scene loads.
 */
using GameCenterSDK;
using UnityEngine;

/// <summary>
/// 核销App的启动: GameStates 状态机, 每个状态执行完自己的步骤后进入下一个状态
/// </summary>
public class MGlobalController : MonoBehaviour
{
    private static GameObject _uiRoot;

    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        ExecuteStep(GameStates.STATE_INIT);
    }

    public static void ExecuteStep(GameStates step)
    {
        Debug.Log("[MagicSDK]ExecuteStep: " + step);
        // Read once per step and captured by the callbacks below.
        MGameData data = MGlobalDefine.getInstance().MGameData;
        switch (step)
        {
            case GameStates.STATE_INIT:
                // Guards against building a second UI root if STATE_INIT runs again.
                if (_uiRoot == null)
                {
                    CreateWindows();
                }
                // The flag passed back is not consulted; the update check starts as soon as
                // initialization calls back.
                MInterfaceDefault.mInstance.InitInterface((bool isInitDone) => ExecuteStep(GameStates.STATE_CHECKFORUPDATES));
                break;
            case GameStates.STATE_CHECKFORUPDATES:
                MCallSDKFunction.getInstance().Call_CheckUpdate((string update) =>
                {
                    // A null string means there is no update, so startup continues straight to the
                    // first-run check.
                    if (update == null)
                    {
                        ExecuteStep(GameStates.STATE_FIRSTRUN);
                        return;
                    }
                    MessageDialog.Show(update, data.Sys_Maintenance, 0, MessageDialogEnum.Style.OkAndCancel, (MessageDialogEnum.Result result) =>
                    {
                        // Ok starts the update and does not call ExecuteStep again, so the startup
                        // chain stops there; Cancel carries on without updating.
                        if (result == MessageDialogEnum.Result.Ok)
                        {
                            MCallSDKFunction.getInstance().Call_ExecuteUpdate();
                        }
                        else
                        {
                            ExecuteStep(GameStates.STATE_FIRSTRUN);
                        }
                    });
                });
                break;
            case GameStates.STATE_FIRSTRUN:
                if (MInterfaceDefault.mInstance.CheckFirstStartup())
                {
                    MInterfaceDefault.mInstance.CheckDirectory(true);
                }
                ExecuteStep(GameStates.STATE_ONLINESTATUS);
                break;
            case GameStates.STATE_ONLINESTATUS:
                // Online status skips reading the login info and opens the main window directly.
                ExecuteStep(data.IsOnlineStatus ? GameStates.STATE_MAINWINDOW : GameStates.STATE_READLOGININFO);
                break;
            case GameStates.STATE_READLOGININFO:
                MInterfaceDefault.mInstance.ExecuteReadLoginInfo();
                MDataPlayerInfo info = MCallSDKData.getInstance().PlayerInfo;
                // 记住密码且没有注销过时自动登录
                if (info.Rememb == 1 && data.LogoutStates == 0)
                {
                    MInterfaceCommon.mInstance.Execute_LoginHandler(info.LoginName, info.LoginPwd, (string error) =>
                    {
                        // A null error means the automatic login succeeded; any error falls back
                        // to the manual login window.
                        ExecuteStep(error == null ? GameStates.STATE_MAINWINDOW : GameStates.STATE_LOGINWINDOW);
                    });
                }
                else
                {
                    ExecuteStep(GameStates.STATE_LOGINWINDOW);
                }
                break;
            case GameStates.STATE_LOGINWINDOW:
                // GameObject.Find inside CreateInstance returns only active objects, so
                // StartWindow must be active when MLoginManager.Init runs.
                MStartManager.SetLogoDisplay(true);
                MLoginManager.Init();
                break;
            case GameStates.STATE_MAINWINDOW:
                MMainManager.Init();
                break;
        }
    }

    /// <summary>
    /// 界面根节点 (MainWindow, Window, StartWindow) 和四个对象池
    /// </summary>
    private static void CreateWindows()
    {
        // The prefab must contain children named MainWindow and Window; otherwise Transform.Find
        // returns null and the .gameObject access throws.
        _uiRoot = Instantiate(Resources.Load("Prefabs/UIRoot")) as GameObject;
        DontDestroyOnLoad(_uiRoot);
        GameObject mainWindow = _uiRoot.transform.Find("MainWindow").gameObject;
        GameObject window = _uiRoot.transform.Find("Window").gameObject;
        MMainManager.parent = new MTokenManager<MMainManager>(mainWindow, null, "Main/Panel_Home", 1, true);
        MessageDialogWindow.parent = new MTokenManager<MessageDialogWindow>(window, null, "Panel_Dialog", 1, true);
        MessageTips.parent = new MTokenManager<MessageTips>(window, null, "Panel_Tips", 0, true);
        MessageWaiting.parent = new MTokenManager<MessageWaiting>(window, null, "Panel_Waiting", 0, true);
    }
}
