/*
 * Exposes read-only static settings for the Lua framework, drawn from three sources.
 * DeveloperMode, GameDebug and IsEditor are fixed at false and DeveloperLuaPathList is fixed
 * empty. Device values come from Unity's Application and SystemInfo. The rest are fields of the
 * game data object reached through MGlobalDefine.getInstance().MGameData. Nothing is cached, so
 * every get re-reads its source and returns what that data holds at the moment of the call. The
 * integer flags map to booleans under differing rules, so read each property on its own rather
 * than assuming it matches its neighbours.
 */
using UnityEngine;
using System.Collections.Generic;
using GameCenterSDK;

namespace LuaFramework
{
    public static class Constants
    {
        /// <summary>
        /// 开发模式
        /// </summary>
        public static bool DeveloperMode
        {
            get
            {
                // Hard-coded false, so any branch gated on developer mode is never taken here.
                return false;
            }
        }

        /// <summary>
        /// Builds a new empty list on every get, so items one caller adds are not seen by the next
        /// caller.
        /// </summary>
        public static List<string> DeveloperLuaPathList
        {
            get
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// 控制游戏测试模式
        /// </summary>
        public static bool GameDebug
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 设备之类
        /// </summary>
        public static bool IsEditor
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Casts the RuntimePlatform enum to its underlying integer, so callers compare against the
        /// enum's numeric values rather than its names.
        /// </summary>
        public static int Platform
        {
            get
            {
                return (int)Application.platform;
            }
        }

        /// <summary>
        /// 设备型号
        /// 主要用于查看当前手机型号
        /// 用于进行适当的处理
        /// </summary>
        public static string DeviceModel
        {
            get
            {
                // Passes Unity's SystemInfo value straight through, as the other two device
                // properties below also do.
                return SystemInfo.deviceModel;
            }
        }
        /// <summary>
        /// 设备名称
        /// 主要用于查看当前手机名称
        /// 用于进行适当的处理
        /// </summary>
        public static string DeviceName
        {
            get
            {
                return SystemInfo.deviceName;
            }
        }
        /// <summary>
        /// 设备唯一Id
        /// 主要用于查看当前手机唯一ID
        /// 用于进行适当的处理
        /// </summary>
        public static string DeviceUniqueIdentifier
        {
            get
            {
                return SystemInfo.deviceUniqueIdentifier;
            }
        }

        /// <summary>
        /// 路线参数
        /// </summary>
        public static string LineConfig
        {
            get
            {
                // Reads the Json_Version field of the game data again on every access.
                return MGlobalDefine.getInstance().MGameData.Json_Version;
            }
        }
        /// <summary>
        /// 版本号Code
        /// </summary>
        public static int VersionCode
        {
            get
            {
                return MGlobalDefine.getInstance().MGameData.Local_VersionCode;
            }
        }
        /// <summary>
        /// 程序版本号----Name
        /// </summary>
        public static string Version
        {
            get
            {
                return MGlobalDefine.getInstance().MGameData.Local_VersionName;
            }
        }
        /// <summary>
        /// 线路ID
        /// </summary>
        public static string LineID
        {
            get
            {
                return MGlobalDefine.getInstance().MGameData.Sys_LineID;
            }
        }

        /// <summary>
        /// 是否开启日志输出
        /// </summary>
        public static bool ConsoleOnOff
        {
            get
            {
                // Any nonzero Net_EnableLog turns logging on and only 0 turns it off, so 1 and 2
                // both give true.
                if (MGlobalDefine.getInstance().MGameData.Net_EnableLog == 0)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// 游戏资源地址
        /// </summary>
        public static string GameAssetsUrl
        {
            get
            {
                return MGlobalDefine.getInstance().MGameData.Net_GameAssets;
            }
        }

        /// <summary>
        /// 开启商店
        /// </summary>
        public static bool EnableShop
        {
            get
            {
                // This is the reverse of ConsoleOnOff: an Enable_Shop of 0 gives true and any
                // nonzero value, such as 1, gives false. Point, Ads, AppStore, Share and News
                // below follow the same zero-means-on rule.
                if (MGlobalDefine.getInstance().MGameData.Enable_Shop != 0)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// 开启积分
        /// </summary>
        public static bool EnablePoint
        {
            get
            {
                if (MGlobalDefine.getInstance().MGameData.Enable_Point != 0)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// 开启广告
        /// </summary>
        public static bool EnableAds
        {
            get
            {
                if (MGlobalDefine.getInstance().MGameData.Enable_Ads != 0)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// 开启下载
        /// </summary>
        public static bool EnableAppStore
        {
            get
            {
                if (MGlobalDefine.getInstance().MGameData.Enable_AppStore != 0)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// 开启分享
        /// </summary>
        public static bool EnableShare
        {
            get
            {
                if (MGlobalDefine.getInstance().MGameData.Enable_Share != 0)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// 开启通知
        /// </summary>
        public static bool EnableNews
        {
            get
            {
                if (MGlobalDefine.getInstance().MGameData.Enable_News != 0)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// 分享网址
        /// </summary>
        public static string SharingLinks
        {
            get
            {
                return MGlobalDefine.getInstance().MGameData.Net_SharingLinks;
            }
        }

        /// <summary>
        /// 统计报表标识符
        /// </summary>
        public static int SDKIdentifier
        {
            get
            {
                return MGlobalDefine.getInstance().MGameData.SDK_Identifier;
            }
        }

        /// <summary>
        /// 快捷大厅
        /// </summary>
        public static bool EnableLobby
        {
            get
            {
                // Unlike the Enable flags above, only an exact 1 gives true here, while 0, 2 or -1
                // all give false.
                if (MGlobalDefine.getInstance().MGameData.Enable_Lobby == 1)
                    return true;
                return false;
            }
        }
    }
}
