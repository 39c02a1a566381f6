/*
 * Runs two linked copies of a turret and its bullets, a dev side and a fit side, with positions
 * translated between them by SceneRuntime's UI mappings. isSyncDevToFit picks the simulated side:
 * Space fires from its gun, its bullets move and bounce off border triggers, and each bullet on
 * the other side is placed every frame at the mapped position and direction. Fire adds one bullet
 * to each list per shot, so index i pairs a simulated bullet with its mirror. OnDrawGizmos draws
 * the same mapping for the gun's aim and a spread around it.
 */
using System.Collections.Generic;
using UnityEngine;
using BraveRix;
using BraveRix.Fishing3D;

public class T_Turrets : MonoBehaviour {

    /// <summary>
    /// 是否同步到开发区
    /// </summary>
    public bool isSyncDevToFit = true;
    /// <summary>
    /// 碰撞边缘
    /// </summary>
    public Transform bulletCollisionBorder;
    /// <summary>
    /// Half-angle in degrees of the spread OnDrawGizmos draws on either side of the gun direction.
    /// </summary>
    public float angle = 45;
    public Transform devTurret;
    public Transform devTurretGun;
    public Transform devBullet;
    private ObjectPoolEx devBulletPool;

    public Transform fitTurret;
    public Transform fitTurretGun;
    public Transform fitBullet;
    public ObjectPoolEx fitBulletPool;

    /// <summary>
    /// Both lists are filled only by Fire, one entry each per shot, so they keep the same length
    /// and pair by index.
    /// </summary>
    private List<BulletObj> devBulletList = new List<BulletObj>();
    private List<BulletObj> fitBulletList = new List<BulletObj>();

    void Start ()
    {
        Initialize();
    }

	void Update ()
    {

        if (Input.GetKeyDown(KeyCode.Space))
        {
            Fire();
        }

        if (isSyncDevToFit)
        {
            // The collision border keeps unit scale while the dev side is simulated and is
            // stretched to 1.22 on x otherwise.
            bulletCollisionBorder.localScale = Vector3.one;

            for (int i = 0; i < devBulletList.Count; i++)
            {
                // Moves 0.3 units per second along the bullet's up; wall bounces come from
                // BulletObj's trigger callback, not from this loop.
                devBulletList[i].Move(0.3f * Time.deltaTime);
                Transform trans = devBulletList[i].PoolObject.transform;
                // The mirror copies its partner's mapped position and direction instead of moving
                // itself, so it cannot drift from that image.
                fitBulletList[i].PoolObject.transform.position = SceneRuntime.Instance.GetUIFitPosition(trans.position);
                fitBulletList[i].PoolObject.transform.up = GetDev2FitDirection(trans.up);
            }

            fitTurretGun.up = GetDev2FitGunDirection();

        }
        else
        {
            bulletCollisionBorder.localScale = new Vector3(1.22f, 1, 1);

            for (int i = 0; i < fitBulletList.Count; i++)
            {
                fitBulletList[i].Move(0.3f * Time.deltaTime);
                Transform trans = fitBulletList[i].PoolObject.transform;
                // Reverse of the branch above: the fit bullet moves and the dev bullet takes its
                // mapped position and direction.
                devBulletList[i].PoolObject.transform.position = SceneRuntime.Instance.GetUIDevPosition(trans.position);
                devBulletList[i].PoolObject.transform.up = GetFit2DevDirection(trans.up);
            }

            devTurretGun.up = GetFit2DevGunDirection();
        }

    }

    /// <summary>
    /// Editor view of how the mapping bends directions: the simulated gun's up and its rotations by
    /// ±angle about z are drawn 10 units long, then the same three directions passed through the
    /// side-to-side mapping are drawn from the other gun, red for dev and cyan for fit.
    /// </summary>
    private void OnDrawGizmos()
    {
        Vector3 xDir;
        Vector3 yDir;
        Vector3 zDir;

        if (isSyncDevToFit)
        {
            Gizmos.color = Color.red;

            xDir = devTurretGun.up;
            yDir = Quaternion.AngleAxis(angle, Vector3.forward) * xDir;
            zDir = Quaternion.AngleAxis(-angle, Vector3.forward) * xDir;
           
            Gizmos.DrawLine(devTurretGun.position, devTurretGun.position + xDir * 10f);
            Gizmos.DrawLine(devTurretGun.position, devTurretGun.position + yDir * 10f);
            Gizmos.DrawLine(devTurretGun.position, devTurretGun.position + zDir * 10f);

            Gizmos.color = Color.cyan;

            xDir = GetDev2FitDirection(xDir);
            yDir = GetDev2FitDirection(yDir);
            zDir = GetDev2FitDirection(zDir);

            Gizmos.DrawLine(fitTurretGun.position, fitTurretGun.position + xDir * 10f);
            Gizmos.DrawLine(fitTurretGun.position, fitTurretGun.position + yDir * 10f);
            Gizmos.DrawLine(fitTurretGun.position, fitTurretGun.position + zDir * 10f);

        }
        else
        {

            Gizmos.color = Color.cyan;

            xDir = fitTurretGun.up;
            yDir = Quaternion.AngleAxis(angle, Vector3.forward) * xDir;
            zDir = Quaternion.AngleAxis(-angle, Vector3.forward) * xDir;

            Gizmos.DrawLine(fitTurretGun.position, fitTurretGun.position + xDir * 10f);
            Gizmos.DrawLine(fitTurretGun.position, fitTurretGun.position + yDir * 10f);
            Gizmos.DrawLine(fitTurretGun.position, fitTurretGun.position + zDir * 10f);

            Gizmos.color = Color.red;

            xDir = GetFit2DevDirection(xDir);
            yDir = GetFit2DevDirection(yDir);
            zDir = GetFit2DevDirection(zDir);

            Gizmos.DrawLine(devTurretGun.position, devTurretGun.position + xDir * 10f);
            Gizmos.DrawLine(devTurretGun.position, devTurretGun.position + yDir * 10f);
            Gizmos.DrawLine(devTurretGun.position, devTurretGun.position + zDir * 10f);
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Initialize()
    {
        //开发区对象池
        devBulletPool = new ObjectPoolEx(devBullet.gameObject, devBullet.parent, 10, () =>
        {
            // Both pools take the bullet object, its parent, 10 and a BulletObj factory; Fire
            // spawns BulletObj entries from them.
            return new BulletObj();
        });

        //开发区位置映射到适应区域
        fitTurret.position = SceneRuntime.Instance.GetUIFitPosition(devTurret.position);

        //适应区域对象池
        fitBulletPool = new ObjectPoolEx(fitBullet.gameObject, fitBullet.parent, 10, () =>
        {
            return new BulletObj();
        });
    }

    /// <summary>
    /// 炮弹发射
    /// </summary>
    private void Fire()
    {
        // The simulated side's bullet starts at its gun with border checks on; the mirror starts
        // at a far-off placeholder with checks off, and the loop in Update, which runs right after
        // Fire in the same frame, moves it onto the mapped position.
        if (isSyncDevToFit)
        {
            //开发区
            BulletObj dev = devBulletPool.Spawn<BulletObj>();
            dev.Reset(devTurretGun.position, devTurretGun.up, true);
            devBulletList.Add(dev);

            //适应区
            BulletObj fit = fitBulletPool.Spawn<BulletObj>();
            fit.Reset(Vector3.one * 6000, GetDev2FitGunDirection(), false);
            fitBulletList.Add(fit);
        }
        else
        {
            //适应区
            BulletObj fit = fitBulletPool.Spawn<BulletObj>();
            fit.Reset(fitTurretGun.position, fitTurretGun.up, true);
            fitBulletList.Add(fit);

            //开发区
            BulletObj dev = devBulletPool.Spawn<BulletObj>();
            dev.Reset(Vector3.one * 6000, GetFit2DevGunDirection(), false);
            devBulletList.Add(dev);
        }
    }

    private Vector3 GetFit2DevGunDirection()
    {
        return GetFit2DevDirection(fitTurretGun.up);
    }

    /// <summary>
    /// 获取开发区方向
    /// </summary>
    /// <param name="fitDirection"></param>
    /// <returns></returns>
    private Vector3 GetFit2DevDirection(Vector3 fitDirection)
    {
        // Maps the points d and 10·d and normalizes their difference, so a constant offset added
        // by the mapping cancels and only its stretch turns the direction; the result is a unit
        // vector.
        Vector3 origin = SceneRuntime.Instance.GetUIDevPosition(fitDirection);
        Vector3 fitTarget = SceneRuntime.Instance.GetUIDevPosition(fitDirection * 10);
        return (fitTarget - origin).normalized;
    }

    private Vector3 GetDev2FitGunDirection()
    {
        return GetDev2FitDirection(devTurretGun.up);
    }

    private Vector3 GetDev2FitDirection(Vector3 devDirection)
    {
        // Same two-point mapping as GetFit2DevDirection, from dev to fit.
        Vector3 origin = SceneRuntime.Instance.GetUIFitPosition(devDirection);
        Vector3 devTarget = SceneRuntime.Instance.GetUIFitPosition(devDirection * 10);
        return (devTarget - origin).normalized;
    }
}




/// <summary>
/// Pool entry for one bullet: Awake hooks its T_Bullet's trigger callback, walls named Top, Bottom,
/// Left or Right reflect it, and Move advances a tracked position.
/// </summary>
public class BulletObj : BraveRix.IPoolObject
{
    
    public GameObject PoolObject
    {
        get;
        set;
    }
       

    public BraveRix.ObjectPoolEx ObjectPool
    {
        get;
        set;
    }

    /// <summary>
    /// Position that Move advances from; only Reset and Move set it, so a position written to the
    /// transform by other code is replaced on the next Move.
    /// </summary>
    private Vector3 currentPositon;

    /// <summary>
    /// Normal of the last wall bounced off; Reset sets it to zero, so the first wall hit always
    /// reflects.
    /// </summary>
    private Vector3 lastNormal;
    bool isCheckTrigger = true;

    public void Awake()
    {
        // The pooled object must carry a T_Bullet, whose trigger events this wrapper then handles.
        PoolObject.transform.localScale = Vector3.one;
        PoolObject.GetComponent<T_Bullet>().onTriggerEnter = OnTriggerEnter;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (!isCheckTrigger)
        {
            return;
        }

        // Walls are matched by exact, case-sensitive collider name, each mapped to the inward
        // normal of that wall; any other collider is ignored.
        if (other.name.Equals("Top"))
        {
            ChangeDirection(Vector3.down);
        }
        else if (other.name.Equals("Bottom"))
        {
            ChangeDirection(Vector3.up);
        }
        else if (other.name.Equals("Left"))
        {
            ChangeDirection(Vector3.right);
        }
        else if (other.name.Equals("Right"))
        {
            ChangeDirection(Vector3.left);
        }

    }

    public void Reset(Vector3 startPosition, Vector3 direction, bool checkTrigger)
    {
        PoolObject.transform.position = startPosition;
        PoolObject.transform.up = direction;
        currentPositon = startPosition;
        isCheckTrigger = checkTrigger;
        lastNormal = Vector3.zero;
    }

    public void Move(float speed)
    {
        // Heads toward the point 1000 along the current up from the bullet, moving at most speed
        // per call.
        currentPositon = Vector3.MoveTowards(currentPositon, currentPositon + PoolObject.transform.up * 1000, speed);
        PoolObject.transform.position = currentPositon;

    }

    private void ChangeDirection(Vector3 normal)
    {
        // Skips a second reflection off the same wall until a different wall is hit; with up (0.6,
        // 0.8) and normal (0, -1), Reflect gives (0.6, -0.8).
        if (lastNormal != normal)
        {
            PoolObject.transform.up = Vector3.Reflect(PoolObject.transform.up, normal);
            lastNormal = normal;
        }
    }
}
