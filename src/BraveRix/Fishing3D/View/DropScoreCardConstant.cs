/*
 * Sound names used by the score card view.
 */
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class DropScoreCardConstant
    {
        public const string Reward = "E_reward"; //得奖
    }
}
