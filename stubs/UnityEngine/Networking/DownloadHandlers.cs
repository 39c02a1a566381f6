// Stand-in for UnityEngine.Networking's texture and audio download handlers: the bytes become a
// placeholder Texture2D (PNG size) or AudioClip (WAV length), as the asset bundles make them.
namespace UnityEngine.Networking
{
    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest { url = uri, downloadHandler = new DownloadHandlerTexture() };
        }
    }

    public class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D m_Texture;

        public Texture2D texture
        {
            get { return m_Texture ?? (m_Texture = m_Data == null ? null : (Texture2D)AssetFactory.Create("texture.png", "png", m_Data, typeof(Texture2D))); }
        }

        public static Texture2D GetContent(UnityWebRequest www)
        {
            return ((DownloadHandlerTexture)www.downloadHandler).texture;
        }
    }

    public class DownloadHandlerAudioClip : DownloadHandler
    {
        readonly string m_Url;
        AudioClip m_Clip;

        public DownloadHandlerAudioClip(string url, AudioType audioType) { m_Url = url; }

        public AudioClip audioClip
        {
            get { return m_Clip ?? (m_Clip = m_Data == null ? null : (AudioClip)AssetFactory.Create(m_Url + ".wav", "wav", m_Data, typeof(AudioClip))); }
        }
    }
}
