// Stand-in for UnityEngine.AssetBundle and its requests. A bundle file is a zip archive: one entry per
// asset, named by asset name, its extension giving the type; ".unity" entries are scenes.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly List<KeyValuePair<string, byte[]>> m_Entries = new List<KeyValuePair<string, byte[]>>();
        readonly List<Object> m_LoadedObjects = new List<Object>();

        // Null, with an error logged, when the bytes are not a bundle.
        static AssetBundle Open(byte[] bytes, string from)
        {
            try
            {
                AssetBundle bundle = new AssetBundle();
                bundle.name = Path.GetFileName(from);
                using (ZipArchive zip = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        MemoryStream data = new MemoryStream();
                        using (Stream s = entry.Open()) s.CopyTo(data);
                        bundle.m_Entries.Add(new KeyValuePair<string, byte[]>(entry.FullName, data.ToArray()));
                    }
                }
                return bundle;
            }
            catch (Exception e)
            {
                Debug.LogError("Unable to read header from archive file: " + from + " " + e.Message);
                return null;
            }
        }

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return Open(File.ReadAllBytes(path), path);
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            // The bundle is read in full before this returns, and only the assetBundle property
            // waits for the next frame, unlike Unity, which reads the file in the background.
            return new AssetBundleCreateRequest(LoadFromFile(path));
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            return Open(binary, "<memory>");
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name, typeof(T)) as T;
        }

        public Object LoadAsset(string name, Type type)
        {
            foreach (KeyValuePair<string, byte[]> entry in m_Entries)
            {
                string file = entry.Key.Substring(entry.Key.LastIndexOf('/') + 1);
                // Each match builds a new object from the entry's bytes, so loading one name twice
                // gives two distinct objects, where Unity returns the same loaded asset.
                Object asset = Same(entry.Key, name) || Same(file, name) ? Create(entry, type) : null;
                if (asset != null)
                    return asset;
            }
            return null;
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object
        {
            return LoadAssetAsync(name, typeof(T));
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            Object asset = LoadAsset(name, type);
            return new AssetBundleRequest(asset == null ? new Object[0] : new[] { asset });
        }

        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            List<Object> assets = new List<Object>();
            foreach (KeyValuePair<string, byte[]> entry in m_Entries)
            {
                Object asset = entry.Key.EndsWith(".unity") ? null : Create(entry, type);
                if (asset != null)
                    assets.Add(asset);
            }
            return new AssetBundleRequest(assets.ToArray());
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in m_LoadedObjects) Destroy(o);
            m_LoadedObjects.Clear();
        }

        // Unity matches names without case, with or without the extension.
        static bool Same(string entryName, string name)
        {
            return string.Equals(entryName, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.ChangeExtension(entryName, null), name, StringComparison.OrdinalIgnoreCase);
        }

        Object Create(KeyValuePair<string, byte[]> entry, Type type)
        {
            string file = entry.Key.Substring(entry.Key.LastIndexOf('/') + 1);
            Object asset = file == "AssetBundleManifest" ? new AssetBundleManifest(entry.Value)
                : AssetFactory.Create(Path.ChangeExtension(file, null), Path.GetExtension(file), entry.Value, type);
            if (asset == null || !type.IsInstanceOfType(asset))
                return null;
            m_LoadedObjects.Add(asset);
            return asset;
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        readonly AssetBundle m_AssetBundle;

        internal AssetBundleCreateRequest(AssetBundle assetBundle) { m_AssetBundle = assetBundle; EngineHost.NextFrame(SetDone); }

        public AssetBundle assetBundle { get { return isDone ? m_AssetBundle : null; } }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        readonly Object[] m_Assets;

        internal AssetBundleRequest(Object[] assets) { m_Assets = assets; EngineHost.NextFrame(SetDone); }

        public Object asset { get { return isDone && m_Assets.Length > 0 ? m_Assets[0] : null; } }
        public Object[] allAssets { get { return isDone ? m_Assets : null; } }
    }
}
