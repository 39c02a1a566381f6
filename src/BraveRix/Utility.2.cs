using UnityEngine;
using FishNetMsgProtocol;
using BraveRix.Fishing3D.Model;

namespace BraveRix
{
    public partial class Utility
    {
        /// <summary>
        /// 捕鱼的界面
        /// </summary>
        public static GameObject CreateUIPanel(string viewName)
        {
            return CreateUIPanel("Fishing3D", viewName);
        }

        /// <summary>
        /// 服务器房间设置的房间类型: 2积分场, 3比赛场
        /// </summary>
        public static int GetRoomType()
        {
            return NetworkDataModel.Get<SRspRoomSetting>(NetMsgType.ID_GAME_MSG_RoomSetting).roomtype;
        }

        /// <summary>
        /// 技能状态中是否有该技能位
        /// </summary>
        public static bool HasSkillBuffer(int skillState, int skill)
        {
            return (skillState & skill) == skill;
        }
    }
}
