/*
 * Downloads textures over HTTP on a lazily created, scene-persistent component and caches each
 * success by URL. DownloadPhoto always issues a request, even for a cached URL, and reports
 * through its callback; GetHeadPhotoTexture only reads the cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace BraveRix
{
    /// <summary>
    /// 头像下载, 下载过的头像按URL缓存.
    /// </summary>
    public class PhotoWebClient : MonoBehaviour
    {
        private static PhotoWebClient instance;

        public static PhotoWebClient Instance
        {
            get
            {
                // Unity's bool check also treats a destroyed instance as missing, so a new one is
                // created.
                if (!instance)
                {
                    GameObject go = new GameObject("PhotoWebClient");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<PhotoWebClient>();
                }
                return instance;
            }
        }

        private Dictionary<string, Texture> headPhotoDict = new Dictionary<string, Texture>();

        public Texture GetHeadPhotoTexture(string url)
        {
            Texture texture;
            // Returns null for a URL not yet downloaded or already removed.
            headPhotoDict.TryGetValue(url, out texture);
            return texture;
        }

        public void DownloadPhoto(string url, Action<bool, Texture> action)
        {
            StartCoroutine(DownloadPhotoCoroutine(url, action));
        }

        IEnumerator DownloadPhotoCoroutine(string url, Action<bool, Texture> action)
        {
            UnityWebRequest www = UnityWebRequestTexture.GetTexture(url);
            yield return www.SendWebRequest();

            Texture texture = null;
            if (string.IsNullOrEmpty(www.error))
            {
                texture = DownloadHandlerTexture.GetContent(www);
                // A repeat download overwrites the cached entry for the URL.
                headPhotoDict[url] = texture;
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] Download head photo error! {0}. error: {1}", url, www.error);
            }
            www.Dispose();

            // The callback runs once per request, with false and null on failure.
            action(texture != null, texture);
        }

        public void RemoveHeadPhotoTexture2D(string url)
        {
            Texture texture;
            if (headPhotoDict.TryGetValue(url, out texture))
            {
                // Destroy frees the texture itself, so references held elsewhere then compare
                // null.
                Destroy(texture);
                headPhotoDict.Remove(url);
            }
        }

        public void Dispose()
        {
            foreach (Texture texture in headPhotoDict.Values)
            {
                Destroy(texture);
            }
            headPhotoDict.Clear();
        }
    }
}
