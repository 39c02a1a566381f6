// Stand-in for UnityEngine.Resources: loads <dataPath>/Resources/<path> with its extension giving the asset type.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        static readonly string[] s_Extensions = { ".prefab", ".txt", ".bytes", ".json", ".png" };

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            foreach (string ext in s_Extensions)
            {
                // Only the one Resources folder directly under Application.dataPath is searched
                // here, whereas Unity loads from every folder named Resources in the project.
                string file = Path.Combine(Application.dataPath, "Resources", path + ext);
                if (!File.Exists(file)) continue;
                string key = file + "|" + systemTypeInstance.FullName;
                if (s_Cache.TryGetValue(key, out Object cached) && cached) return cached;
                Object asset = AssetFactory.Create(path, ext, File.ReadAllBytes(file), systemTypeInstance);
                if (asset != null) return s_Cache[key] = asset;
            }
            return null;
        }
    }
}
