/*
 * Shows a placeholder on the object's UITexture, then swaps in the downloaded image. A failed
 * download, or data that cannot be decoded, leaves the placeholder in place and logs an error.
 */
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// 网络图片: 下载 URL 的图片显示到同一对象的 UITexture 上, 下载完成前显示占位图
/// </summary>
public class MWebImage : MonoBehaviour
{
    public static MWebImage SetImage(GameObject go, Texture placeholder, string url)
    {
        MWebImage image = go.AddComponent<MWebImage>();
        image.ReplaceImage(placeholder, url);
        return image;
    }

    public void ReplaceImage(Texture placeholder, string url)
    {
        GetComponent<UITexture>().mainTexture = placeholder;
        // Stops an earlier download so it cannot replace the newer image when it finishes.
        StopAllCoroutines();
        StartCoroutine(MWWWUtils.WWWGetRequest(url, (UnityWebRequest w3, string error) =>
        {
            // LoadImage replaces the 2x2 size with the image's real size.
            Texture2D tex = new Texture2D(2, 2);
            if (error != null || !tex.LoadImage(w3.downloadHandler.data))
            {
                Debug.LogError("[MagicSDK]Image load failed: " + url + " " + error);
                return;
            }
            GetComponent<UITexture>().mainTexture = tex;
            Debug.LogFormat("[MagicSDK]Image {0}: {1}x{2}", url, tex.width, tex.height);
        }));
    }
}
