/*
 * Location record filled from a key=value result string through the StringToDictionary extension;
 * any key the result lacks leaves its field null, because TryGetValue writes the default when
 * nothing is found.
 */
using System.Collections.Generic;

namespace GameCenterSDK
{
    /// <summary>
    /// 定位信息, 由 "key={value};" 形式的定位结果解析
    /// </summary>
    public class MDataMapInfo
    {
        public string Longitude;
        public string Latitude;
        public string City;
        public string Address;

        public MDataMapInfo()
        {
        }

        public MDataMapInfo(string resultInfo)
        {
            Dictionary<string, string> data = resultInfo.StringToDictionary();
            data.TryGetValue("longitude", out Longitude);
            data.TryGetValue("latitude", out Latitude);
            data.TryGetValue("city", out City);
            data.TryGetValue("adress", out Address);
        }
    }
}
