/*
 * Sets up and drives the persistent app host in a fixed order. Awake publishes Instance and builds
 * the UI root before any Start runs. Start registers every command factory and the loading
 * mediator before sending the first notifications. Update then forwards the frame time to the
 * facade on every frame.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using BraveRix.Controller;
using BraveRix.View;

namespace BraveRix
{
    /// <summary>
    /// 大厅入口：注册大厅命令，打开加载界面，启动lua框架并检查app更新；也是Utility的协程宿主。
    /// </summary>
    public class AppMain : MonoBehaviour
    {
        public static AppMain Instance { get; private set; }

        void Awake()
        {
            Instance = this;
            // Both the host and the UI root are kept across scene loads, so scene changes do not
            // destroy them or stop this Update.
            DontDestroyOnLoad(gameObject);

            // UI Root/Camera：界面的父节点，也是UI相机
            GameObject uiRoot = new GameObject("UI Root");
            GameObject uiCamera = new GameObject("Camera");
            uiCamera.transform.parent = uiRoot.transform;
            uiCamera.AddComponent<Camera>();
            uiCamera.AddComponent<UICamera>();
            DontDestroyOnLoad(uiRoot);
        }

        void Start()
        {
            IFacade facade = Facade.Instance;
            // Each factory builds a new command whenever its notification is sent. The names must
            // match the strings passed to SendNotification.
            facade.RegisterCommand("CheckAppUpdate", () => new CheckAppUpdateCommand());
            facade.RegisterCommand("CheckResUpdate", () => new CheckResUpdateCommand());
            facade.RegisterCommand("LoadingStageProgress", () => new LoadingStageProgressCommand());
            facade.RegisterCommand("LoadScene", () => new LoadSceneCommand());
            facade.RegisterCommand("StartGame", () => new StartGameCommand());
            facade.RegisterCommand("LoadingFinished", () => new LoadingFinishedCommand());
            facade.RegisterCommand("QuitGame", () => new QuitGameCommand());
            facade.RegisterCommand("QuitApp", () => new QuitAppCommand());
            facade.RegisterCommand("ModifyFrameRate", () => new ModifyFrameRateCommand());
            facade.RegisterCommand("ModifyQualityLevel", () => new ModifyQualityLevelCommand());
            facade.RegisterCommand("StartLuaFramework", () => new StartLuaFrameworkCommand());

            GameObject go = Instantiate(Resources.Load<GameObject>("UI/LoadingPanel"));
            // Setting transform.parent keeps the world scale, so the local scale is reset to one
            // under the UI parent.
            go.transform.parent = Utility.GetUIParent();
            go.transform.localScale = Vector3.one;
            facade.RegisterMediator(new LoadingMediator(new LoadingView(go)));

            // These are sent only after every command and the loading mediator are registered, and
            // StartLuaFramework goes before CheckAppUpdate.
            facade.SendNotification("StartLuaFramework");
            facade.SendNotification("CheckAppUpdate");
        }

        void Update()
        {
            // 游戏中介每帧更新
            Facade.Instance.SendNotification("Update", Time.deltaTime);
        }
    }
}
