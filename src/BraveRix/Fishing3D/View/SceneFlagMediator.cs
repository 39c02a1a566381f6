/*
 * Waits for two events before starting the scene flag: the scene-init notification and a server
 * message with the room-setting id. Each event sets its flag and calls InitFlag, so the view's
 * InitFlag runs once both have arrived, in either order.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;

namespace BraveRix.Fishing3D.View
{
    //Note: 控制 场景初始不进入的条件
    public class SceneFlagMediator : Mediator
    {
        public new const string NAME = "Fishing3D.FlagMediator";

        private bool SceneInitFinished = false;
        private bool RoomSettingCache = false;

        public SceneFlagMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent)
        {
        }

        public override string[] ListNotificationInterests()
        {
            return new string[]
            {
                "Fishing3D.ServerMessage",
                "Fishing3D.GameInitFinished",
                "Fishing3D.SceneInitFinished"
            };
        }

        public override void HandleNotification(INotification notification)
        {
            object body = notification.Body;
            string name = notification.Name;

            if (name != null)
            {
                if (name == "Fishing3D.SceneInitFinished")
                {
                    SceneInitFinished = true;
                    InitFlag();
                    return;
                }
                // Only the room-setting message matters here; every other server message is
                // ignored.
                if (name == "Fishing3D.ServerMessage")
                {
                    var msgPack = (NetCmdPack)body;
                    if(msgPack.msgID== (ushort)FishNetMsgProtocol.NetMsgType.ID_GAME_MSG_RoomSetting)
                    {
                        RoomSettingCache = true;
                        InitFlag();
                    }
                    return;
                }

            }
        }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
        }

        public SceneFlagView GetViewComponent()
        {
            return ViewComponent as SceneFlagView;
        }

        /// <summary>
        /// Called after either flag is set; it does nothing until both are true.
        /// </summary>
        private void InitFlag()
        {
            if(SceneInitFinished&& RoomSettingCache)
            {
                GetViewComponent().InitFlag();
            }
        }
    }
}
