// Stand-in for UnityEngine.ImageConversion.LoadImage: a texture takes the size of the PNG it is given.
namespace UnityEngine
{
    public static class ImageConversion
    {
        public static bool LoadImage(this Texture2D tex, byte[] data)
        {
            Texture2D read = (Texture2D)AssetFactory.Create("image", ".png", data, typeof(Texture2D));
            if (read.width <= 0) return false;
            tex.width = read.width;
            tex.height = read.height;
            return true;
        }
    }
}
