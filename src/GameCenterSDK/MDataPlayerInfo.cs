/*
 * Player record. The parsing constructor fills only the union id, nickname and head image address
 * from a key=value result, and leaves PlayerCode and the remembered-login fields at their
 * defaults.
 */
using System.Collections.Generic;

namespace GameCenterSDK
{
    /// <summary>
    /// 玩家信息, 由 "key={value};" 形式的登录结果解析
    /// </summary>
    public class MDataPlayerInfo
    {
        public string UnionID;
        public string PlayerCode;
        public string Nickname;
        public string HeadimgURL;

        //商家账号记住登录
        public int Rememb;
        public string LoginName;
        public string LoginPwd;

        public MDataPlayerInfo()
        {
        }

        /// <summary>
        /// A missing key leaves its field null, since TryGetValue writes the default on failure.
        /// </summary>
        public MDataPlayerInfo(string resultInfo)
        {
            Dictionary<string, string> data = resultInfo.StringToDictionary();
            data.TryGetValue("unionid", out UnionID);
            data.TryGetValue("nickname", out Nickname);
            data.TryGetValue("headimgurl", out HeadimgURL);
        }
    }
}
