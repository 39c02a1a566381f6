/*
 * A piecewise linear path. Progress is spread evenly over the segments, so each segment gets an
 * equal share of time whatever its length. The point is then passed through a world matrix that is
 * not part of the data and starts as identity.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 折线路径: Duration秒走完Points, 经世界矩阵变换
    /// </summary>
    [Serializable]
    public class FishPath
    {
        public float Duration;
        public List<Vector3> Points;

        /// <summary>
        /// Set by SetWorldMatrix, not read from data.
        /// </summary>
        [NonSerialized]
        private Matrix4x4 worldMatrix = Matrix4x4.identity;

        public void SetWorldMatrix(Matrix4x4 matrix)
        {
            worldMatrix = matrix;
        }

        /// <summary>
        /// t为0到1的进度
        /// </summary>
        public Vector3 GetPoint(float t)
        {
            // With 5 points, t 0.6 gives x 2.4 and i 2, so the point lies 40% of the way from
            // Points[2] to Points[3]. Needs at least two points.
            float x = Mathf.Clamp01(t) * (Points.Count - 1);
            // Clamping keeps t 1 on the last segment: x 4 gives i 3 and lerp factor 1, the final
            // point.
            int i = Mathf.Min((int)x, Points.Count - 2);
            return worldMatrix.MultiplyPoint3x4(Vector3.Lerp(Points[i], Points[i + 1], x - i));
        }
    }
}
