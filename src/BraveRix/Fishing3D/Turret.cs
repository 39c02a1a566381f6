/*
 * Builds one seat's turret from its prefab and keeps its labels for coins, bet rate, bullets and
 * rank up to date. It also fires bullets, which it then owns and updates every frame. Init must
 * run first, because every other member uses the child objects it finds. Room type 3 switches the
 * display to match score and bullet count, and makes the self turret spend one bullet per shot.
 * For the self turret, shots, hits and skill-state changes are also sent through
 * NetworkDataSender; other seats only animate. Uptate handles the cooldown, lock-on aiming,
 * automatic fire and bullet cleanup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FishNetMsgProtocol;
using LuaFramework;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 一个座位的炮台: 炮台预制体(Barrel, Bullet模板, SelfMark, Name/Coin/Rate/BulletNum/Rank标签), 开炮与炮弹,
    /// 自己的炮台把开炮与击中发给服务器
    /// </summary>
    public class Turret
    {
        /// <summary>
        /// Minimum seconds between shots, whoever calls Fire, enforced through fireCooldown.
        /// </summary>
        public const float FireInterval = 0.2f;

        private GameObject gameObject;
        private Transform parent;
        private Transform barrel;
        private GameObject bulletPrefab;
        private UILabel coinLabel;
        private UILabel rateLabel;
        private UILabel bulletLabel;
        private UILabel rankLabel;
        private SeatPlayer player;
        private TurretData turretData;
        private bool isSelf;
        private int roomType;
        private int betStep = 1;
        private long coin;
        /// <summary>
        /// Bit set of active skills, tested with SkillType values.
        /// </summary>
        private int skillState;
        /// <summary>
        /// Counts down in each Uptate and may go negative; Fire goes ahead only when it is zero or
        /// less.
        /// </summary>
        private float fireCooldown;
        private List<Bullet> bulletList = new List<Bullet>();

        public OperatorType OptType = OperatorType.Manual;
        public int BulletNumber { get; private set; }
        public int MatchState { get; set; }
        public Fish LockedFish { get; set; }

        public SyncMatchRankVO RankVo
        {
            // Has only a setter: the rank is written straight to the label and not stored.
            set { rankLabel.text = "No." + value.rank; }
        }

        public void Init(TurretViewInfo viewInfo, Transform parent, bool isSelf, SeatPlayer player, TurretData turretData,
            Action<string, object, string> sendNotification, int roomType)
        {
            this.parent = parent;
            this.isSelf = isSelf;
            this.player = player;
            this.turretData = turretData;
            this.roomType = roomType;
            GameObject prefab = LuaHelper.GetResourceManager("Fishing3D").GetAssetObject(turretData.ResName) as GameObject;
            gameObject = UnityEngine.Object.Instantiate(prefab, parent);
            gameObject.transform.localPosition = viewInfo.TurretPosition;
            gameObject.transform.localEulerAngles = viewInfo.TurretRotation;
            // The prefab needs children named Barrel, Bullet, SelfMark, Coin, Rate, BulletNum,
            // Rank and Name. If one is missing, Find returns null and the access that follows
            // throws, ending Init.
            barrel = gameObject.transform.Find("Barrel");
            // The Bullet child is a template; Fire clones it under parent and activates each copy.
            bulletPrefab = gameObject.transform.Find("Bullet").gameObject;
            gameObject.transform.Find("SelfMark").gameObject.SetActive(isSelf);
            coinLabel = gameObject.transform.Find("Coin").GetComponent<UILabel>();
            rateLabel = gameObject.transform.Find("Rate").GetComponent<UILabel>();
            bulletLabel = gameObject.transform.Find("BulletNum").GetComponent<UILabel>();
            rankLabel = gameObject.transform.Find("Rank").GetComponent<UILabel>();
            coinLabel.transform.localPosition = viewInfo.CoinBgPosition;
            UILabel nameLabel = gameObject.transform.Find("Name").GetComponent<UILabel>();
            nameLabel.transform.localPosition = viewInfo.NamePosition;
            nameLabel.text = player.nick;
            barrel.GetComponent<tk2dSpriteAnimator>().Play(turretData.IdleAniName);
            // 比赛场显示比赛赢分与子弹, 积分场显示金币
            if (roomType == 3)
            {
                SetMoneyCount(player.playermatchinfo.countwin);
                SetBulletNumber(player.playermatchinfo.bulletnum);
            }
            else
            {
                // Rate rooms show total coins taken from the player record.
                coin = player.tatolcoin;
                coinLabel.text = coin.ToString();
            }
            // Shows the current bet step, which is 1 unless SetGunRate ran earlier.
            SetGunRate(betStep);
        }

        public void SetGunRate(int betStep)
        {
            // This step is sent with every self shot and every reported hit.
            this.betStep = betStep;
            rateLabel.text = betStep.ToString();
        }

        public void SetMoneyCount(long count)
        {
            coin = count;
            coinLabel.text = count.ToString();
        }

        public void SyncMatchRoomScore(int winScore, int thisWinScore, int bulletNum)
        {
            SetMoneyCount(winScore);
            SetBulletNumber(bulletNum);
        }

        public void SyncRateRoomScore(long totalScore, int thisWinScore)
        {
            SetMoneyCount(totalScore);
        }

        public void SetBulletNumber(int bulletNum)
        {
            BulletNumber = bulletNum;
            bulletLabel.text = bulletNum.ToString();
        }

        public long CurrentCoin()
        {
            return coin;
        }

        public bool HasSkillBuffer(SkillType skill)
        {
            return Utility.HasSkillBuffer(skillState, (int)skill);
        }

        /// <summary>
        /// 技能状态改变: 锁定结束时放开锁定的鱼; 自己的状态同步给同桌玩家
        /// </summary>
        public void CheckSkillState(int state)
        {
            skillState = state;
            // Once the Lock bit is cleared, the target is dropped, so the barrel stops tracking
            // it.
            if (!HasSkillBuffer(SkillType.Lock))
            {
                LockedFish = null;
            }
            if (isSelf)
            {
                // Only the local player's changes are broadcast; other turrets just store the
                // state they are given.
                NetworkDataSender.SyncSkillState(player.seatindex, state);
            }
        }

        /// <summary>
        /// 炮管转向视口坐标aimPoint
        /// </summary>
        public void SetBarrelAngle(Vector3 aimPoint, int seatIndex)
        {
            // The barrel's world position is projected to screen pixels with NGUI's main camera,
            // and aimPoint is scaled from viewport to pixels, so both are in the same space.
            Vector3 from = UICamera.mainCamera.WorldToScreenPoint(barrel.position);
            float dx = aimPoint.x * Screen.width - from.x;
            float dy = aimPoint.y * Screen.height - from.y;
            // Atan2(-dx, dy) measures the angle from straight up, with counterclockwise as
            // positive; a target directly to the right (dx>0, dy=0) gives -90 degrees.
            barrel.rotation = Quaternion.Euler(0, 0, Mathf.Atan2(-dx, dy) * Mathf.Rad2Deg);
        }

        /// <summary>
        /// 向视口坐标aimPoint(有锁定鱼时向鱼)开炮; 比赛场没有子弹时不开炮
        /// </summary>
        public void Fire(Vector3 aimPoint, int seatIndex)
        {
            // The bullet limit applies only to the self turret in a match room; other turrets are
            // not limited by BulletNumber.
            if (fireCooldown > 0 || (isSelf && roomType == 3 && BulletNumber <= 0))
            {
                return;
            }
            fireCooldown = FireInterval;
            Vector3 from = UICamera.mainCamera.WorldToScreenPoint(barrel.position);
            // A locked fish overrides aimPoint and its screen position is used directly. z is then
            // zeroed, so the direction lies flat on the screen.
            Vector3 to = LockedFish != null ? LockedFish.ScreenPos : new Vector3(aimPoint.x * Screen.width, aimPoint.y * Screen.height, 0);
            Vector3 direction = to - from;
            direction.z = 0;
            GameObject go = UnityEngine.Object.Instantiate(bulletPrefab, parent);
            go.SetActive(true);
            // The bullet starts at the barrel's screen position and carries the locked fish, if
            // there is one.
            bulletList.Add(new Bullet(go, from, direction.normalized, LockedFish));
            barrel.GetComponent<tk2dSpriteAnimator>().Play(turretData.FireAniName);
            if (isSelf)
            {
                if (roomType == 3)
                {
                    // The local bullet count drops at once, before anything comes back from the
                    // server.
                    SetBulletNumber(BulletNumber - 1);
                }
                // A fish ID of -1 is sent when nothing is locked.
                NetworkDataSender.TurretFire(seatIndex, aimPoint, betStep, LockedFish != null ? LockedFish.ID : -1, skillState);
                LuaHelper.GetAudioManager("Fishing3D").PlaySound("Audio", turretData.FireAudio);
            }
        }

        public void Uptate(float delta)
        {
            fireCooldown -= delta;
            // A target that was caught, or whose GameObject was destroyed, is released before any
            // aiming.
            if (LockedFish != null && (LockedFish.Catched || !LockedFish.gameObject))
            {
                LockedFish = null;
            }
            // 锁定时炮管一直对准鱼, 自己的锁定技能自动开炮
            if (LockedFish != null)
            {
                // Converts the fish's screen pixels to the viewport form that SetBarrelAngle and
                // Fire expect.
                Vector3 aimPoint = new Vector3(LockedFish.ScreenPos.x / Screen.width, LockedFish.ScreenPos.y / Screen.height, 0);
                SetBarrelAngle(aimPoint, player.seatindex);
                if (isSelf && HasSkillBuffer(SkillType.Lock))
                {
                    // Fire still checks fireCooldown, so automatic fire happens at most once per
                    // FireInterval.
                    Fire(aimPoint, player.seatindex);
                }
            }
            // Backward loop so RemoveAt is safe. A bullet is kept while its Update returns no fish
            // and it has not expired; a hit or expiry destroys it.
            for (int i = bulletList.Count - 1; i >= 0; i--)
            {
                Bullet bullet = bulletList[i];
                Fish fish = bullet.Update(delta);
                if (fish == null && !bullet.Expired)
                {
                    continue;
                }
                // 只有自己的炮弹击中鱼时上报服务器, bulletid为座位号
                if (fish != null && isSelf)
                {
                    NetworkDataSender.BulletCollision(0, player.seatindex, fish.ID, betStep);
                }
                UnityEngine.Object.Destroy(bullet.gameObject);
                bulletList.RemoveAt(i);
            }
        }

        public void DestroyObject()
        {
            // Live bullets are destroyed first, then the turret object; after this, members that
            // touch the barrel or labels can no longer work.
            foreach (Bullet bullet in bulletList)
            {
                UnityEngine.Object.Destroy(bullet.gameObject);
            }
            bulletList.Clear();
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
