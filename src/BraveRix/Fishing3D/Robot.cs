/*
 * Drives one turret for another seat. It owns a Turret created as not-self, aims it at whatever
 * fish the caller sets in LockedFish, and fires at most once per FireInterval seconds. Attribute
 * must be called before Update or DestroyObject, because both use the turret it creates.
 */
using UnityEngine;
using FishNetMsgProtocol;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 机器人: 一个非自己的炮台, 每隔FireInterval秒向锁定的鱼开炮
    /// </summary>
    public class Robot
    {
        public const float FireInterval = 0.5f;

        private Turret turret;
        private SeatPlayer player;
        private float fireTime;

        public Fish LockedFish { get; set; }

        public int SeatIndex
        {
            get { return player.seatindex; }
        }

        public void Attribute(SeatPlayer player, TurretViewInfo viewInfo, TurretData turretData, Transform parent)
        {
            this.player = player;
            turret = new Turret();
            turret.Init(viewInfo, parent, false, player, turretData, null, 2);
        }

        public void Update(float delta)
        {
            fireTime += delta;
            turret.LockedFish = LockedFish;
            // fireTime keeps growing while nothing can be shot, so a newly locked live fish is
            // fired at on the first frame if half a second has already passed.
            if (LockedFish != null && !LockedFish.Catched && LockedFish.gameObject && fireTime >= FireInterval)
            {
                fireTime = 0;
                // Screen pixels are divided by the screen size to give the viewport coordinates
                // Fire expects; for example, (960,540) on 1920x1080 becomes (0.5,0.5).
                turret.Fire(new Vector3(LockedFish.ScreenPos.x / Screen.width, LockedFish.ScreenPos.y / Screen.height, 0), SeatIndex);
            }
            turret.Uptate(delta);
        }

        public void DestroyObject()
        {
            turret.DestroyObject();
        }
    }
}
