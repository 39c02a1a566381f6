/*
 * Extension helpers for transforms and sprite renderers that change one part of rotation,
 * position, scale or size and keep the rest.
 */
using UnityEngine;

namespace BraveRix.Electric
{
    public static class TransformExtension
    {
        /// <summary>
        /// Replaces the whole rotation with a Z-only rotation, so any X or Y rotation is lost.
        /// Space.Self sets the local rotation; any other value sets the world rotation.
        /// </summary>
        public static void SetRotation2D(this Transform tf, float angle, Space space = Space.World)
        {
            if (space == Space.Self)
            {
                tf.localRotation = Quaternion.Euler(0, 0, angle);
            }
            else
            {
                tf.rotation = Quaternion.Euler(0, 0, angle);
            }
        }

        /// <summary>
        /// Signed angle in (-180, 180].
        /// </summary>
        public static float GetRotation2D(this Transform tf)
        {
            float angle = tf.eulerAngles.z;
            // eulerAngles.z lies in [0, 360): 270 becomes -90 and 180 stays 180.
            return angle > 180f ? angle - 360f : angle;
        }

        public static void SetLocalY(this Transform tf, float y)
        {
            // localPosition returns a Vector3 copy, so it is changed and assigned back; setting
            // only its y directly does not compile.
            Vector3 pos = tf.localPosition;
            pos.y = y;
            tf.localPosition = pos;
        }

        public static void SetPosition(this Transform tf, Vector3 pos)
        {
            tf.position = pos;
        }

        public static void SetScale(this Transform tf, float x, float y = float.NaN)
        {
            // The NaN default makes the scale uniform: SetScale(2) gives (2, 2, z), with z kept.
            tf.localScale = new Vector3(x, float.IsNaN(y) ? x : y, tf.localScale.z);
        }

        public static void SetScaleX(this Transform tf, float x)
        {
            Vector3 scale = tf.localScale;
            scale.x = x;
            tf.localScale = scale;
        }

        public static float GetScaleX(this Transform tf)
        {
            return tf.localScale.x;
        }

        public static float GetScaleY(this Transform tf)
        {
            return tf.localScale.y;
        }

        public static void SetSizeY(this SpriteRenderer sr, float y)
        {
            // size is a struct copy, changed and assigned back like the position above.
            Vector2 size = sr.size;
            size.y = y;
            sr.size = size;
        }
    }
}
