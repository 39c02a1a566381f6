// Stand-in for UnityEngine.AssetBundleManifest, read from the manifest bundle's entry
// "AssetBundleManifest": JSON of bundle name -> dependencies.
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine
{
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> m_Dependencies;

        internal AssetBundleManifest(byte[] json)
        {
            name = "AssetBundleManifest";
            m_Dependencies = JsonSerializer.Deserialize<Dictionary<string, string[]>>(json);
        }

        // The dependencies of the dependencies as well.
        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> all = new List<string>();
            Collect(assetBundleName, all);
            all.Remove(assetBundleName);
            return all.ToArray();
        }

        void Collect(string assetBundleName, List<string> all)
        {
            string[] direct;
            if (!m_Dependencies.TryGetValue(assetBundleName, out direct))
                return;
            foreach (string dependency in direct)
            {
                if (all.Contains(dependency)) continue;
                all.Add(dependency);
                Collect(dependency, all);
            }
        }
    }
}
