/*
 * Plain serializable records for turrets: TurretData holds a turret's index, ID and the resource,
 * animation and audio names it uses, while TurretViewInfo holds one seat's position and rotation
 * for the turret and for its head, coin background, name, prompt and grade elements.
 */
using System;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    [Serializable]
    public class TurretData
    {
        public int Index;
        public int ID;
        public String ResName;
        public String IdleAniName;
        public String FireAniName;
        public String FireAudio;
        public String BtnAudio;
    }

    [Serializable]
    public class TurretViewInfo
    {
        public int SeatIndex;
        public Vector3 TurretPosition;
        public Vector3 TurretRotation;
        // view info
        public Vector3 HeadPosition;
        public Vector3 HeadRotation;
        public Vector3 CoinBgPosition;
        public Vector3 CoinBgRotation;
        public Vector3 NamePosition;
        public String NamePivot;
        public Vector3 PromptRotation;
        public Vector3 GradeRotation;
    }
}
