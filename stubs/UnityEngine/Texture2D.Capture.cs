// Stand-in for Texture2D's screen-capture members and TextureFormat. Nothing is rendered: a read
// leaves the texture blank, and EncodeToPNG writes a real PNG of that blank (black) image.
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3
    }

    public partial class Texture2D
    {
        /// <summary>
        /// The format and mipChain arguments are ignored here, whereas Unity creates the texture in
        /// the requested format.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }

        public void ReadPixels(Rect source, int destX, int destY) { }

        /// <summary>
        /// This does nothing here, whereas Unity converts the texture to a compressed format.
        /// </summary>
        public void Compress(bool highQuality) { }

        /// <summary>
        /// This is empty here, whereas Unity uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream zip = new ZLibStream(pixels, CompressionLevel.Optimal))
            {
                byte[] row = new byte[1 + width * 3];
                for (int y = 0; y < height; y++)
                    zip.Write(row, 0, row.Length);
            }
            byte[] header = new byte[13];
            PutInt(header, 0, width);
            PutInt(header, 4, height);
            header[8] = 8;
            header[9] = 2;
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void PutInt(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            byte[] body = new byte[4 + data.Length + 4];
            Encoding.ASCII.GetBytes(type, 0, 4, body, 0);
            data.CopyTo(body, 4);
            uint crc = 0xFFFFFFFF;
            for (int i = 0; i < 4 + data.Length; i++)
            {
                crc ^= body[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc >> 1) ^ (0xEDB88320u & (0u - (crc & 1)));
            }
            PutInt(body, 4 + data.Length, (int)~crc);
            byte[] length = new byte[4];
            PutInt(length, 0, data.Length);
            png.Write(length, 0, 4);
            png.Write(body, 0, body.Length);
        }
    }
}
