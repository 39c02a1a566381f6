// Stand-in for UnityEngine.SystemInfo: the device is the machine running the program.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceModel { get { return RuntimeInformation.OSDescription; } }
        public static string deviceName { get { return Environment.MachineName; } }
        /// <summary>
        /// Machine-name hash here, so same-named machines match; Unity gives a per-device
        /// identifier.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant(); } }
    }
}
