/*
 * Holds a player's state at one moment: map type, position, time, index and jump, star, small and
 * camera flags, along with copy helpers and a formatter. GetRotate maps a map type to an angle in
 * degrees, and GetVelocity turns that angle into a direction. A -1 angle marks types without a
 * mapping, and those give a zero vector.
 */
using System;
using UnityEngine;
namespace BraveRix.Electric
{
    [Serializable]
    public class PlayerState
    {
        public MapType mapType;
        public bool isJump;
        public Vector3 point;
        public float atTime;
        public bool isStar;
        public bool isSmall;
        public bool isCamera;
        public int index;

        /// <summary>
        /// point is not assigned, so it keeps the struct default Vector3.zero.
        /// </summary>
        public PlayerState()
        {
            this.mapType = MapType.NORMAL;
            isJump = false;
            isStar = false;
            isSmall = false;
            atTime = 0;
            index = 0;
            isCamera = false;
        }

        /// <summary>
        /// Overwrites all eight fields of an existing instance in place, so every holder of that
        /// reference sees the new values.
        /// </summary>
        public void CopyTo(PlayerState toState)
        {
            if (toState != null)
            {
                toState.mapType = this.mapType;
                toState.isJump = this.isJump;
                toState.point = this.point;
                toState.atTime = this.atTime;
                toState.isStar = this.isStar;
                toState.isSmall = this.isSmall;
                toState.isCamera = this.isCamera;
                toState.index = this.index;
            }
            else
            {
                toState = this.Clone();
            }
        }

        /// <summary>
        /// Returns a separate instance; Vector3 is a struct, so point is copied by value rather
        /// than shared.
        /// </summary>
        public PlayerState Clone()
        {
            return new PlayerState()
            {
                mapType = this.mapType,
                isJump = this.isJump,
                point = this.point,
                atTime = this.atTime,
                isStar = this.isStar,
                isSmall = this.isSmall,
                isCamera = this.isCamera,
                index = this.index
            };
        }

        /// <summary>
        /// Velocity of this map
        /// </summary>
        public Vector3 GetVelocity()
        {
            return PlayerState.GetVelocity((int)mapType);
        }

        public float GetRotate()
        {
            return PlayerState.GetRotate((int)mapType);
        }

        /// <summary>
        /// Casts the integer back to MapType and returns degrees. Several types share an angle, and
        /// -1 is the value GetVelocity treats as having no direction.
        /// </summary>
        public static float GetRotate(int map)
        {
            switch ((MapType)map)
            {
                case MapType.RIGHT:
                    return 90;
                case MapType.LEFT:
                    return -90;
                case MapType.UP:
                    return 90;
                case MapType.DOWN:
                    return 180;
                case MapType.RIGHT_UP:
                case MapType.LEFTUP:
                    return 45;
                case MapType.RIGHT_DOWN:
                case MapType.RIGHTUP:
                    return 135;
                default:
                    return -1;
            }
        }

        public static Vector3 GetVelocity(int map)
        {
            float angle = PlayerState.GetRotate(map);
            float x = 0;
            float y = 0;

            // Unknown types give a zero vector. The x term is negated cosine, so UP at 90° gives
            // (0, 1), LEFTUP at 45° up-left and RIGHTUP at 135° up-right.
            if (angle != -1)
            {
                x = -Mathf.Cos(angle * Mathf.Deg2Rad);
                y = Mathf.Sin(angle * Mathf.Deg2Rad);
            }

            return new Vector3(x, y);
        }

        /// <summary>
        /// Formats every field on one line, in declaration order, for logging.
        /// </summary>
        public override string ToString()
        {
            return string.Format("mapType: {0}, isJump: {1}, point: {2}, atTime: {3}, isStar: {4}, isSmall: {5}, isCamera: {6}, index: {7}.",
                this.mapType,
                this.isJump,
                this.point,
                this.atTime,
                this.isStar,
                this.isSmall,
                this.isCamera,
                this.index);
        }
    }
}
