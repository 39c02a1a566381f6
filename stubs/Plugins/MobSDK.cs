// Stand-in for the iOS sign-in/share SDK wrapper (MobSDK on ShareSDK). Off the device there is
// no WeChat app or location service: calls are logged and report nothing.
using UnityEngine;

namespace BraveRix.Mob
{
    public class MobSDK : MonoBehaviour
    {
        public void StartLocation()
        {
            Debug.Log("[MobSDK]StartLocation");
        }

        public void Authorize()
        {
            Debug.Log("[MobSDK]Authorize");
        }

        public cn.sharesdk.unity3d.ShareContent StructureShareContent(string title, string desc, string fileName, string url)
        {
            return new cn.sharesdk.unity3d.ShareContent();
        }

        public cn.sharesdk.unity3d.ShareContent StructureShareImgContent(string fileName)
        {
            return new cn.sharesdk.unity3d.ShareContent();
        }

        public void ExecuteShareContent(cn.sharesdk.unity3d.PlatformType platform, cn.sharesdk.unity3d.ShareContent content)
        {
            Debug.Log("[MobSDK]Share to " + platform);
        }

        public void OpenWeChatMiniProgram(string userName, string path)
        {
            Debug.Log("[MobSDK]OpenWeChatMiniProgram " + userName);
        }
    }
}
