// Stand-in for the UnityEngine asset types TextAsset, Texture, Texture2D, Sprite and AudioClip: blank placeholders with their sizes.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        public TextAsset() : this(new byte[0]) { }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
        public byte[] bytes { get { return m_Bytes; } }
        public string text { get { return new StreamReader(new MemoryStream(m_Bytes), Encoding.UTF8, true).ReadToEnd(); } }
        public override string ToString() { return text; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; internal set; }
    }

    public sealed class AudioClip : Object
    {
        public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }
        public int samples { get; internal set; }
        public int frequency { get; internal set; }
        public int channels { get; internal set; }
    }

    // Makes an asset from a file's bytes by its extension; null when the wanted type does not fit.
    internal static class AssetFactory
    {
        internal static Object Create(string assetName, string extension, byte[] data, Type wanted)
        {
            string ext = extension.TrimStart('.').ToLowerInvariant();
            string name = Path.GetFileName(assetName);
            if (name.EndsWith("." + ext, StringComparison.OrdinalIgnoreCase)) name = name.Substring(0, name.Length - ext.Length - 1);
            Object asset;
            switch (ext)
            {
                case "prefab":
                    GameObject root = Prefab.Load(name, Encoding.UTF8.GetString(data));
                    if (wanted != null && typeof(Component).IsAssignableFrom(wanted)) return root.GetComponent(wanted);
                    asset = root;
                    break;
                case "txt": case "bytes": case "lua": case "json":
                    asset = new TextAsset(data);
                    break;
                case "png":
                    // The IHDR chunk holds the size big-endian at bytes 16 to 23.
                    Texture2D tex = new Texture2D(BigEndian(data, 16), BigEndian(data, 20));
                    asset = wanted == typeof(Sprite) ? new Sprite { texture = tex } : (Object)tex;
                    tex.m_Name = name;
                    break;
                case "wav":
                    asset = Wav(data);
                    break;
                default:
                    return null;
            }
            asset.m_Name = name;
            return wanted == null || wanted.IsInstanceOfType(asset) ? asset : null;
        }

        static int BigEndian(byte[] d, int i) { return d.Length < i + 4 ? 0 : d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3]; }

        // Reads the RIFF chunks: "fmt " gives channels, rate and bits, "data" the sample bytes.
        static AudioClip Wav(byte[] d)
        {
            AudioClip clip = new AudioClip();
            int bits = 16;
            // Only the counts from the header are read, and the samples are never decoded, so the
            // clip carries no audio data, unlike a Unity AudioClip.
            for (int i = 12; i + 8 <= d.Length; )
            {
                string id = Encoding.ASCII.GetString(d, i, 4);
                int size = BitConverter.ToInt32(d, i + 4);
                if (id == "fmt ")
                {
                    clip.channels = BitConverter.ToInt16(d, i + 10);
                    clip.frequency = BitConverter.ToInt32(d, i + 12);
                    bits = BitConverter.ToInt16(d, i + 22);
                }
                else if (id == "data" && clip.channels > 0) clip.samples = size / (clip.channels * Math.Max(1, bits / 8));
                i += 8 + size + (size & 1);
            }
            return clip;
        }
    }
}
