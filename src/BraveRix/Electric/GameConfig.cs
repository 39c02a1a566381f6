/*
 * Holds the tuning values for the Electric game and is the type of Config.gameConfig.
 * [Serializable] lets Unity serializers such as JsonUtility fill its public fields.
 */
using System;

namespace BraveRix.Electric
{
    [Serializable]
    public class GameConfig
    {
        public int[] pointStar;             // checkpoint percents
        public int[] smallRoadRatePerStar;
        public int minDistanceForSmallRoad;
        public int[] jumpRatePerStar;
        public bool easyMode;
        public int[] minTimePerNoteLevel;
        public int mapOffsetAppear;
        public float minPlayerSpeed;
        public QualityStyle graphicQuality;
        public float pointBonusRange;       // distance of a perfect tap
    }
}
