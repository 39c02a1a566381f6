/*
 * Base class for UI elements that object pools hand out or that are created from prefabs.
 * CreateInstance marks a new object in use, Vanish hides it and clears the mark, and Revive shows
 * it again. A second part moves a UIPanel's alpha toward a target and moves the object along Y
 * over a time window. InitMoveCurve must run before LerpMovementY and IsMoveRuning.
 */
using UnityEngine;

/// <summary>
/// 对象池元素的基类: 隐藏回池, 复活, 真正销毁, 从 Resources/Prefabs 创建界面, 以及提示用的透明度和移动插值
/// </summary>
public class MTokenUtils : MonoBehaviour
{
    #region 池
    /// <summary>
    /// 在用标记; 只有 Vanish 会清除, DestroyObj 销毁的对象仍算在用, 池不会再交出它
    /// </summary>
    public bool Exists { get { return _exists; } }
    private bool _exists;

    public GameObject ParentObj { get; set; }

    public float Angle
    {
        // Write-only; it sets the Z rotation and resets X and Y to zero.
        set { transform.localEulerAngles = new Vector3(0, 0, value); }
    }

    /// <summary>
    /// 界面对象没有刚体
    /// </summary>
    public Component RigidBody { get { return null; } }

    public void SetVelocity(float direction, float speed)
    {
    }

    public void SetPosition(float x, float y)
    {
        // Keeps the current local Z.
        transform.localPosition = new Vector3(x, y, transform.localPosition.z);
    }

    public void Revive()
    {
        _exists = true;
        gameObject.SetActive(true);
    }

    public virtual void Vanish()
    {
        // Subclasses that override Vanish can call VanishCannotOverride to still clear the in-use
        // mark and hide the object.
        VanishCannotOverride();
    }

    public void VanishCannotOverride()
    {
        _exists = false;
        gameObject.SetActive(false);
    }

    public void DestroyObj()
    {
        Destroy(gameObject);
    }

    protected static GameObject GetPrefab(GameObject prefab, string path)
    {
        // Callers pass in their static cache and store the result back, so Resources.Load runs
        // only until a load succeeds.
        if (prefab == null)
        {
            prefab = Resources.Load("Prefabs/" + path) as GameObject;
        }
        return prefab;
    }

    /// <summary>
    /// 在名为 parentName 的对象下创建; 失败返回 null
    /// </summary>
    protected static T CreateInstance<T>(GameObject prefab, string parentName, Vector3 pos = default(Vector3), float direction = 0.0f, float speed = 0.0f) where T : MTokenUtils
    {
        // GameObject.Find returns only active objects, so the parent must be active.
        GameObject parentObj = GameObject.Find(parentName);
        if (prefab == null || parentObj == null)
        {
            Debug.LogError("[MagicSDK]CreateInstance failed: " + parentName);
            return null;
        }
        GameObject go = Instantiate(prefab, parentObj.transform) as GameObject;
        // Forces unit scale and the given local position, whatever values the prefab stored.
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = pos;
        // The prefab's root must carry a T component, or the next line throws.
        T obj = go.GetComponent<T>();
        obj._exists = true;
        obj.ParentObj = parentObj;
        return obj;
    }
    #endregion

    #region 透明度和移动
    public float TargetDelta { get; set; }
    public float CurrentDelta { get; set; }
    public float DeltaSpeed { get; set; }
    public bool Alive { get; set; }
    public Vector3 StartPosi { get; set; }
    public Vector3 TargetPosi { get; set; }
    public bool IgnoreTimeScale = true;

    private float _moveBegin;
    private float _moveDuration;
    private float _moveTime;

    /// <summary>
    /// 移动曲线: 从 begin 秒开始, 用 duration 秒由 StartPosi 移到 TargetPosi
    /// </summary>
    public void InitMoveCurve(float begin, float duration)
    {
        _moveBegin = begin;
        _moveDuration = duration;
        // float.MinValue keeps IsMoveRuning false until LerpMovementY is first called.
        _moveTime = float.MinValue;
    }

    public void LerpMovementY(float time)
    {
        _moveTime = time;
        Vector3 posi = transform.localPosition;
        // Mathf.Lerp clamps the fraction to 0..1. With begin 1 and duration 0.5, time 1.25 gives
        // the midpoint and any time from 1.5 on gives TargetPosi.y.
        posi.y = Mathf.Lerp(StartPosi.y, TargetPosi.y, (time - _moveBegin) / _moveDuration);
        transform.localPosition = posi;
    }

    /// <summary>
    /// 移动是否已走完 (为 true 时提示结束)
    /// </summary>
    public bool IsMoveRuning()
    {
        return _moveTime >= _moveBegin + _moveDuration;
    }

    public void CalcInterpolate(float deltaTime)
    {
        float step = DeltaSpeed * deltaTime;
        // Steps toward TargetDelta without overshooting. With current 0.2, target 1, speed 2 and
        // dt 0.1 the result is 0.4; a current of 0.95 gives 1.
        CurrentDelta = CurrentDelta < TargetDelta ? Mathf.Min(CurrentDelta + step, TargetDelta) : Mathf.Max(CurrentDelta - step, TargetDelta);
        SetWidgetAlpha(CurrentDelta);
    }

    public void SetWidgetAlpha(float alpha)
    {
        // Requires a UIPanel on the same object.
        GetComponent<UIPanel>().alpha = alpha;
    }

    public float GetWidgetAlpha()
    {
        return GetComponent<UIPanel>().alpha;
    }
    #endregion
}
