/*
 * Holds the configuration tables, a lazily found UI camera, and conversions between positions laid
 * out for a 16:9 design and the current screen. Horizontal positions are scaled by FitRatio while
 * vertical ones pass through unchanged, so GetUIFitPosition and GetUIDevPosition undo each other.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 场景运行时数据: 配置表(FishResManager填充), UI相机, 以及开发分辨率(16:9)与当前屏幕的适配
    /// </summary>
    public class SceneRuntime : Singleton<SceneRuntime>
    {
        public const float DevAspect = 16f / 9f;

        public Dictionary<string, EffectInfo> EffectInfoDict = new Dictionary<string, EffectInfo>();
        public Dictionary<int, TurretViewInfo> TurretViewDict = new Dictionary<int, TurretViewInfo>();
        public Dictionary<int, TurretData> TurretDataDict = new Dictionary<int, TurretData>();
        public Dictionary<int, SkillInfo> SkillInfoDict = new Dictionary<int, SkillInfo>();
        public Dictionary<ushort, FishInfo> FishInfoDict = new Dictionary<ushort, FishInfo>();

        private Transform uiCamera;
        public Transform UICamera
        {
            get
            {
                if (uiCamera == null)
                {
                    // Found by hierarchy path on first access and cached. If that object is
                    // destroyed, the Unity null check makes the next access search again.
                    uiCamera = GameObject.Find("UI Root/Camera").transform;
                }
                return uiCamera;
            }
        }

        // 屏幕宽高比与开发宽高比之比, 例如19.5:9的屏幕为1.22
        private float FitRatio
        {
            get { return (float)Screen.width / Screen.height / DevAspect; }
        }

        public bool CheckResolutionFit()
        {
            // True when the screen aspect is within 1% of 16:9; for example, 1920x1080 gives a
            // ratio of 1.0.
            return Mathf.Abs(FitRatio - 1f) < 0.01f;
        }

        /// <summary>
        /// 开发宽度为width的内容铺满当前屏幕时的缩放
        /// </summary>
        public Vector2 GetResolutionRatio(int width)
        {
            // Stretches x by FitRatio and keeps y at 1, matching the way height is held fixed in
            // the other conversions.
            return new Vector2(FitRatio, 1f);
        }

        public Vector3 GetUIFitPosition(Vector3 devPosition)
        {
            // On a 19.5:9 screen (FitRatio about 1.22), x = 100 becomes about 122.
            return new Vector3(devPosition.x * FitRatio, devPosition.y, devPosition.z);
        }

        public Vector3 GetUIDevPosition(Vector3 fitPosition)
        {
            // Inverse of GetUIFitPosition; about 122 maps back to 100 on the same screen.
            return new Vector3(fitPosition.x / FitRatio, fitPosition.y, fitPosition.z);
        }
    }
}
