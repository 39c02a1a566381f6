/*
 * Collects static helpers for the asset bundle system. They build folder and file paths for a
 * game's assets, code and config on a server or on local disk. They read and write objects as
 * plain or Base64-encoded JSON through Unity's JsonUtility, hash files and strings to lowercase
 * hex MD5, turn paths into URLs for UnityWebRequest, and format byte counts and download speeds.
 * The path helpers nest: the public folder getters call the private GetAssetLocation overload,
 * which appends a lowercased subfolder to the public base overload, and the file getters append a
 * file name to the config folder. The JSON readers log failures and return default(T) instead of
 * throwing.
 */
using UnityEngine;
using System.IO;
using System;
using System.Text;
using System.Security.Cryptography;

namespace AssetBundles
{
    public class Utility
    {
        /// <summary>
        /// 返回当前平台的AssetBundle平台名字
        /// </summary>
        public static string GetPlatformName()
        {
            // Lowercases the result of the parameterless GetPlatformForAssetBundles, so it yields
            // "android" regardless of the running platform.
            return GetPlatformForAssetBundles().ToLower();
        }

        /// <summary>
        /// Maps a RuntimePlatform to its bundle folder name; any platform not listed, such as the
        /// editor platforms, returns null.
        /// </summary>
        private static string GetPlatformForAssetBundles(RuntimePlatform platform)
        {
            switch (platform)
            {
                case RuntimePlatform.Android:
                    return "Android";
                case RuntimePlatform.IPhonePlayer:
                    return "iOS";
                case RuntimePlatform.WebGLPlayer:
                    return "WebGL";
                case RuntimePlatform.WindowsPlayer:
                    return "Windows";
                case RuntimePlatform.OSXPlayer:
                    return "OSX";
                // Add more build targets for your own.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns a fixed name that ignores the running platform, so every server path built by
        /// GetAssetLocation uses the android folder.
        /// </summary>
        private static string GetPlatformForAssetBundles()
        {
            return "Android";
        }

        /// <summary>
        /// 获取file的md5值
        /// </summary>
        /// <param name="fileFullName">文件路径</param>
        /// <returns>返回md5码</returns>
        public static string GetFileMD5(string fileFullName)
        {
            try
            {
                // Hashes the whole stream in one pass; the 16-byte digest is written as two
                // lowercase hex digits per byte, giving a 32-character string.
                FileStream file = new FileStream(fileFullName, FileMode.Open);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, is rethrown as a plain Exception carrying
                // only the original message, so callers cannot catch a specific IO exception type.
                throw new Exception("md5file() fail, error:" + ex.Message);
            }
        }

        /// <summary>
        /// MD5 加密字符串
        /// </summary>
        public static string MD5Encrypt(string strText)
        {
            var md5 = new MD5CryptoServiceProvider();
            var result = md5.ComputeHash(Encoding.UTF8.GetBytes(strText));
            // BitConverter gives upper-case pairs joined by dashes, e.g. "9E-10-7D". Removing the
            // dashes and lowercasing produces the same format as GetFileMD5, so a string's hash
            // and a file's hash over the same bytes compare equal.
            return (System.BitConverter.ToString(result)).Replace("-", "").ToLower();
        }




        /// <summary>
        /// 获取协同加载地址
        /// </summary>
        public static string MakeUrl(string path)
        {
            string url = "";
            if (path.Contains("://") == false)
            {
                url = "file://";
            }

            string unityWebRequestPath;
            if (url.StartsWith("file://"))
            {
                unityWebRequestPath = url + path;
            }
            else
            {
                unityWebRequestPath = url + path + Utility.GetUrlTimeStamp();
            }
            return unityWebRequestPath;
        }

        /// <summary>
        /// 只有强制请求UnityWebRequest才用得着时间戳
        /// </summary>
        private static string GetUrlTimeStamp()
        {
            // DateTime.Now.Ticks counts 100-nanosecond intervals, so successive calls almost never
            // repeat a value.
            return System.String.Format("?timestamp={0}", System.DateTime.Now.Ticks);
        }

        /// <summary>
        /// 游戏的资源路径
        /// 如果是服务器，那么返回 "基础路径/游戏名字/u_2018_2_9/(android or ios or windows)/ab
        /// 如果是本地的话那么返回 "基础路径/游戏名字/ab
        /// </summary>
        public static string GetGameAssetPathLocation(string basePath, string gameName, bool isServer = true)
        {
            return GetAssetLocation(basePath, gameName, AssetBundleConstant.AssetLocation.ToLower(), isServer);
        }

        /// <summary>
        /// 获取游戏代码所在目录
        /// 如果是服务器，那么返回 "基础路径/游戏名字/u_2018_2_9/(android or ios or windows)/lua
        /// 如果是本地的话那么返回 "基础路径/游戏名字/lua
        /// </summary>
        public static string GetGameCodePathLocation(string basePath, string gameName, bool isServer = true)
        {
            return GetAssetLocation(basePath, gameName, AssetBundleConstant.CodeLocation.ToLower(), isServer);
        }

        /// <summary>
        /// 获取配置所在的目录
        /// 如果是服务器，那么返回 "基础路径/游戏名字/u_2018_2_9/(android or ios or windows)/config
        /// 如果是本地的话那么返回 "基础路径/游戏名字/config
        /// </summary>
        public static string GetConfigPathLocation(string basePath, string gameName, bool isServer = true)
        {
            return GetAssetLocation(basePath, gameName, AssetBundleConstant.ConfigLocation.ToLower(), isServer);
        }

        /// <summary>
        /// 获取版本文件的完整路径
        /// 返回 "配置目录/versioncode"
        /// </summary>
        public static string GetVersionCodeFileFullPath(string basePath, string gameName, bool isServer = true)
        {
            // The versioncode, assetcontext and codecontext files all sit directly in the config
            // folder. With a local basePath "root/" and gameName "MyGame", the path is
            // "root/mygame/", then the lowercased ConfigLocation folder, then the lowercased
            // VersionCodeFile name.
            return System.String.Format("{0}/{1}", GetConfigPathLocation(basePath, gameName, isServer), AssetBundleConstant.VersionCodeFile.ToLower());
        }
        /// <summary>
        /// 获取资源清单文件的完整路径
        /// 返回 "配置目录/assetcontext"
        /// </summary>
        public static string GetAssetContextFileFullPath(string basePath, string gameName, bool isServer = true)
        {
            return System.String.Format("{0}/{1}", GetConfigPathLocation(basePath, gameName, isServer), AssetBundleConstant.AssetContextFile.ToLower());
        }
        /// <summary>
        /// 获取代码清单文件的完整路径
        /// 返回 "配置目录/codecontext"
        /// </summary>
        public static string GetCodeContextFileFullPath(string basePath, string gameName, bool isServer = true)
        {
            return System.String.Format("{0}/{1}", GetConfigPathLocation(basePath, gameName, isServer), AssetBundleConstant.CodeContextFile.ToLower());
        }



        /// <summary>
        /// 获取资源所在目录位置
        /// 如果是服务器，那么返回 "基础路径/游戏名字/u_2018_2_9/(android or ios or windows)/配置名字"
        /// 如果是本地的话那么返回 "基础路径/游戏名字/配置名字"
        /// </summary>
        private static string GetAssetLocation(string basePath, string gameName, string location, bool isServer = true)
        {
            // The subfolder is lowercased here as well, so callers may pass constants in any case.
            return System.String.Format("{0}/{1}", GetAssetLocation(basePath, gameName, isServer), location.ToLower());
        }

        /// <summary>
        /// 获取资源所在目录位置
        /// 如果是服务器，那么返回 "基础路径/游戏名字/u_2018_2_9/(android or ios or windows)"
        /// 如果是本地的话那么返回 "基础路径/游戏名字"
        /// </summary>
        public static string GetAssetLocation(string basePath, string gameName, bool isServer = true)
        {
            // Drops one trailing slash so that "root/" and "root" build the same path; "root//"
            // only loses its last slash.
            if (basePath.EndsWith("/"))
            {
                basePath = basePath.Substring(0, basePath.LastIndexOf('/'));
            }

            if (isServer)
            {
                // The server layout adds the GameEngineCode folder and the platform folder under
                // the game, both lowercased. The game name is lowercased in both layouts, but
                // basePath keeps its case.
                return System.String.Format("{0}/{1}/{2}/{3}", basePath, gameName.ToLower(), AssetBundleConstant.GameEngineCode.ToLower(), GetPlatformForAssetBundles().ToLower());
            }
            else
            {
                return System.String.Format("{0}/{1}", basePath, gameName.ToLower());
            }
        }






        /// <summary>
        /// 写Json
        /// </summary>
        public static void WriteJsonDataToFile(string fileName, object originalData)
        {
            // JsonUtility serializes only Unity-serializable fields, such as the public fields of
            // a [Serializable] class. Any existing file is overwritten.
            string json = UnityEngine.JsonUtility.ToJson(originalData);
            File.WriteAllText(fileName, json);
        }

        /// <summary>
        /// 读Json
        /// </summary>
        public static T ReadJsonDataFromFile<T>(string fileName)
        {
            try
            {
                // Same contract as ReadBase64JsonDataFromFile: missing or unparsable files give
                // default(T).
                if (File.Exists(fileName))
                {
                    string data = File.ReadAllText(fileName);
                    return UnityEngine.JsonUtility.FromJson<T>(data);
                }
                else
                {
                    UnityEngine.Debug.LogWarningFormat(System.String.Format("[WARNING] {0} not Exists", fileName));
                    return default(T);
                }
            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogErrorFormat("[ERROR] File Corrupted ! return null ! {0}", ex.ToString());
                return default(T);
            }
        }


        /// <summary>
        /// Returns UTF-8 JSON bytes without Base64. The byte[] overload of WriteBase64JsonDataToFile adds
        /// the Base64, so both write paths produce identical files.
        /// </summary>
        public static byte[] SerializedDataToJsonBytes(object originalData)
        {
            string json = UnityEngine.JsonUtility.ToJson(originalData);
            return System.Text.Encoding.UTF8.GetBytes(json);
        }
        public static void WriteBase64JsonDataToFile(string fileName, byte[] serializedData)
        {
            // Expects raw UTF-8 JSON bytes, such as those from SerializedDataToJsonBytes, and
            // replaces any existing file content with their Base64 text.
            File.WriteAllText(fileName, System.Convert.ToBase64String(serializedData));
        }


        /// <summary>
        /// 写Base64 Json
        /// </summary>
        public static void WriteBase64JsonDataToFile(string fileName, object originalData)
        {
            // The file holds Base64 of UTF-8 JSON. ReadBase64JsonDataFromFile and
            // ReadBase64JsonDataFromBase64Text reverse exactly these steps.
            string json = UnityEngine.JsonUtility.ToJson(originalData);
            File.WriteAllText(fileName, System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(json)));
        }
        /// <summary>
        /// 读Base64 Json
        /// </summary>
        public static T ReadBase64JsonDataFromFile<T>(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    // A file holding plain JSON, such as the .json copy written beside the version
                    // file, fails Base64 decoding here and is reported as corrupted.
                    byte[] data = System.Convert.FromBase64String(File.ReadAllText(fileName));
                    return UnityEngine.JsonUtility.FromJson<T>(System.Text.Encoding.UTF8.GetString(data));
                }
                else
                {
                    UnityEngine.Debug.LogWarningFormat(System.String.Format("[WARNING] {0} not Exists", fileName));
                    // For a class type T, both the missing case and the corrupted case return
                    // null, so callers can tell them apart only through the log.
                    return default(T);
                }
            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogErrorFormat("[ERROR] File Corrupted ! return null ! {0}", ex.ToString());
                return default(T);
            }
        }

        public static T ReadBase64JsonDataFromBase64Text<T>(string byteText)
        {
            try
            {
                // Null or empty input returns default(T) silently, unlike the file reader, which
                // logs a warning when its file is missing.
                if (string.IsNullOrEmpty(byteText))
                {
                    return default(T);
                }
                byte[] data = System.Convert.FromBase64String(byteText);
                return UnityEngine.JsonUtility.FromJson<T>(System.Text.Encoding.UTF8.GetString(data));
            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogErrorFormat("[ERROR] File Corrupted ! return null ! {0}", ex.ToString());
                return default(T);
            }
        }




        public static long GetFileSize(string fileFullName)
        {
            FileInfo file = new FileInfo(fileFullName);
            // FileInfo.Length throws if the file does not exist, so this needs an existing path;
            // unlike the readers, nothing is caught here.
            return file.Length;
        }

        /// <summary>
        /// 获取下载文件的大小的字符串
        /// </summary>
        public static string GetFileSizeToString(float byteSize)
        {
            // Below 1024, the raw float is printed with no rounding, e.g. 512 gives "512B".
            if (byteSize < 1024)
            {
                return byteSize.ToString() + "B";
            }
            else
            {
                double kbSize = byteSize / 1024;
                string str_Size;
                if (kbSize >= 1024)
                {
                    kbSize /= 1024;
                    // Round-tripping through "0.00" and double.Parse rounds to two places and
                    // drops trailing zeros. For example, 1536 bytes gives 1.5KB, and 3,145,728
                    // bytes gives 3072 KB, which is at least 1024, so it becomes "3MB" rather than
                    // "3.00MB".
                    str_Size = double.Parse(kbSize.ToString("0.00")).ToString() + "MB";
                }
                else
                {
                    str_Size = double.Parse(kbSize.ToString("0.00")).ToString() + "KB";
                }

                return str_Size;
            }
        }

        /// <summary>
        /// 获取下载速度
        /// </summary>
        public static string GetDownloadSpeed(float downloadSize, double downloadSpendSeconds)
        {

            // Speed is in KB per second, and the switch to MB happens at 1000 KB/s, not at 1024.
            // So 1,048,576 bytes over 1 second is 1024 KB/s and prints "1.00 MB/S", while exactly
            // 1000 KB/s prints "0.98 MB/S". The number is right-aligned in a 10-character field.
            double speed = downloadSize / 1024 / downloadSpendSeconds;
            string speedStr;
            if (speed >= 1000)
            {
                speedStr = System.String.Format("{0, 10} MB/S", (speed / 1024).ToString("0.00"));
            }
            else
            {
                speedStr = System.String.Format("{0, 10} KB/S", speed.ToString("0.00"));
            }
            return speedStr;
        }




    }
}
