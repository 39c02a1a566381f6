// Stands in for the unity-webview plugin's WebViewObject: records the page it is given (URL, POST
// form, margins) and loads it with HttpClient (file:// from disk) into Page; nothing is rendered.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
    static readonly HttpClient s_Http = new HttpClient();

    public string Url;
    public string PostData;
    public int[] Margins;
    public string Page;

    public void Init(Action<string> cb, bool transparent) { }

    public void SetMargins(int left, int top, int right, int bottom) { Margins = new[] { left, top, right, bottom }; }

    public void SetVisibility(bool v) { }

    public void LoadURL(string url) { Load(url, null); }

    public void PostURL(string url, string postData) { Load(url, postData); }

    public void EvaluateJS(string js) { }

    void Load(string url, string postData)
    {
        Url = url;
        PostData = postData;
        Page = null;
        Debug.Log("[WebView] " + (postData == null ? "GET " : "POST ") + url + (postData == null ? "" : " " + postData));
        Task<string> load = url.StartsWith("file://") ? Task.Run(() => File.ReadAllText(url.Substring(7)))
            : postData == null ? s_Http.GetStringAsync(url)
            : s_Http.PostAsync(url, new StringContent(postData, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded")).ContinueWith(t => t.Result.Content.ReadAsStringAsync().Result);
        load.ContinueWith(t => Page = t.IsFaulted ? t.Exception.GetBaseException().Message : t.Result);
    }
}
