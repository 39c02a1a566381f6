using System.Collections.Generic;
using System.Linq;

namespace BraveRix.Electric
{
    /// <summary>
    /// Level rules of the v2 generator, on times of the thinned note chain. Runs on the generator
    /// thread.
    /// </summary>
    public static class GameLevelHelper
    {
        public static bool Active = false;

        private const float standardSpeedForPerTrack = 0.145f;
        private static readonly float[] deltaLevels = new float[] { 0, 100, 200, 300 };

        public static List<List<double>> GetNoteChains(List<double> notes, float minTimePerNote)
        {
            return MidiUtils.GetNoteChains(notes, minTimePerNote);
        }

        /// <summary>
        /// The camera may turn on the first note of every run of 3 or more.
        /// </summary>
        public static List<double> GetCameraValid(List<double> noteChain, int trackIndex)
        {
            return GetNoteChains(noteChain, 1f / (60f * standardSpeedForPerTrack)).Where(x => x.Count >= 3).Select(x => x[0]).ToList();
        }

        /// <summary>
        /// A small room fills the long gap (at least smallStepCount) that closes a run of 3 or more.
        /// </summary>
        public static List<double> GetSmallAtChainValid(List<double> noteChain, int trackIndex, float smallStepCount, float minTimePerNote, float maxTimePerNote)
        {
            List<double> ends = GetNoteChains(noteChain, minTimePerNote).Where(x => x.Count >= 3).Select(x => x.Last()).ToList();
            List<double> result = new List<double>();
            for (int i = 1; i < noteChain.Count; i++)
            {
                if (ends.Contains(noteChain[i - 1]) && noteChain[i] - noteChain[i - 1] >= smallStepCount)
                {
                    result.Add(noteChain[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Small rooms in the other long gaps, never two in a row.
        /// </summary>
        public static List<double> GetSmallValid(List<double> noteChain, List<double> smallChainTimes, int trackIndex, float smallStepCount, out List<int> smallIndex, out List<int> chainIndex)
        {
            smallIndex = new List<int>();
            chainIndex = new List<int>();
            List<double> result = new List<double>();
            for (int i = 1; i < noteChain.Count; i++)
            {
                if (smallChainTimes.Contains(noteChain[i]))
                {
                    chainIndex.Add(i);
                }
                else if (noteChain[i] - noteChain[i - 1] >= smallStepCount && !smallIndex.Contains(i - 1) && !chainIndex.Contains(i - 1))
                {
                    smallIndex.Add(i);
                    result.Add(noteChain[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// A jump goes on a tap (not the first) followed by a gap longer than jumpStepCount and not
        /// in a small room, never two in a row.
        /// </summary>
        public static List<double> GetJumpValid(List<double> noteChain, List<double> smallTimes, int trackIndex, float jumpStepCount, out List<int> jumpIndex, out List<int> smallIndex)
        {
            jumpIndex = new List<int>();
            smallIndex = new List<int>();
            List<double> result = new List<double>();
            for (int i = 2; i < noteChain.Count - 1; i++)
            {
                if (smallTimes.Contains(noteChain[i]))
                {
                    smallIndex.Add(i);
                }
                else if (noteChain[i + 1] - noteChain[i] > jumpStepCount && !jumpIndex.Contains(i - 1))
                {
                    jumpIndex.Add(i);
                    result.Add(noteChain[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Seconds the steering takes to correct onto the road.
        /// </summary>
        public static float GetAutoCorrect(int trackIndex)
        {
            return 1f;
        }

        /// <summary>
        /// Per-mille cut of the correction time, by stars taken.
        /// </summary>
        public static float[] GetDeltaLevels()
        {
            return deltaLevels;
        }
    }
}
