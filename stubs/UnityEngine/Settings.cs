// Stand-in for UnityEngine.Screen, QualitySettings and Random.
namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// These are fixed, writable values here, whereas Unity's Screen.width and height report
        /// the actual window size.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public static class QualitySettings
    {
        public static string[] names = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
        static int s_Level = 5;
        public static int GetQualityLevel() { return s_Level; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_Level = index; }
    }

    public static class Random
    {
        static System.Random s_Random = new System.Random();
        public static void InitState(int seed) { s_Random = new System.Random(seed); }
        public static float value { get { return (float)s_Random.NextDouble(); } }
        public static int Range(int min, int max) { return min < max ? s_Random.Next(min, max) : min; }
        public static float Range(float min, float max) { return min + (max - min) * value; }
    }
}
