// Stand-in for ShareSDK's Unity types (cn.sharesdk.unity3d): the share content and the target platforms.
namespace cn.sharesdk.unity3d
{
    public class ShareContent
    {
    }

    public enum PlatformType
    {
        WeChat,
        WeChatMoments
    }
}
