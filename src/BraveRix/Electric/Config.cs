namespace BraveRix.Electric
{
    public static class Config
    {
        public static GameConfig gameConfig;
        public static Track curTrack;
        /// <summary>
        /// A/B group; "B" builds the road with MidiToStepsCodev2.
        /// </summary>
        public static string abTesting;
    }
}
