/*
 * Scales each active child of a scroll view's content by how close it sits to zero offset along
 * the scroll axis, optionally tilting children off that point. Start finds the parent
 * UIScrollView, reads its movement axis, derives the per-unit scale slope and snapshots the active
 * children. Update then recomputes scale and, when isRotate is set, rotation for every child each
 * frame.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// UIScollView Item滚到ScrllView中间放大，其他Item缩小
/// </summary>
public class UIDragCenterContent : MonoBehaviour {

    /// <summary>
    /// 子体的起始缩放比例
    /// </summary>
    private Vector3 childInitialScale = Vector3.one;
    /// <summary>
    /// 子体宽度或高度
    /// </summary>
    public float cellWidthOrHeight = 200f;
    /// <summary>
    /// 最小缩放比例
    /// </summary>
    public float minScaleFactor = 0.8f;
    /// <summary>
    /// 最大缩放比例
    /// </summary>
    public float maxScaleFactor = 1f;
    /// <summary>
    /// 比例系数
    /// </summary>
    private float scaleFactor = 1f;
    /// <summary>
    /// 是否使用旋转的动画效果
    /// </summary>
    public bool isRotate = false;
    /// <summary>
    /// 旋转角度
    /// </summary>
    public float rotateAngle = 30f;

    /// <summary>
    /// UIScrollView
    /// </summary>
    private UIScrollView uiScrollView;
    /// <summary>
    /// UIScrollView的变换组件
    /// </summary>
    private Transform uiScrollViewTransform;
    /// <summary>
    /// 滚动方向
    /// </summary>
    private UIScrollView.Movement movement;
    /// <summary>
    /// 偏移量
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// 轴偏移量
    /// </summary>
    private float axisOffsetAbs;

    /// <summary>
    /// Reused Euler angle holders for children on the negative and positive side; only x or y is
    /// ever set, so the other components stay zero.
    /// </summary>
    private Vector3 leftOrBottomVector;
    private Vector3 rightOrTopVector;

    /// <summary>
    /// 子体的变换组件图
    /// </summary>
    List<Transform> childList;

    void Start()
    {
        if (uiScrollView == null)
        {
            uiScrollView = transform.GetComponentInParent<UIScrollView>();
        }
        uiScrollViewTransform = uiScrollView.transform;

        movement = uiScrollView.movement;

        // Scale gained per unit closer to the centre; with cell 200, min 0.8 and max 1 it is
        // 0.001.
        scaleFactor = (maxScaleFactor - minScaleFactor) / cellWidthOrHeight;

        // Children are collected once, so ones activated or added later are not scaled.
        childList = GetChildList();
    }

    void Update () {

        for (int i = 0; i < childList.Count; i++)
        {
            Transform childTrans = childList[i];

            // Offset of the child from the zero point, combining its own local position with the
            // scroll view's; Rotate reads this field for the same child.
            offset = childTrans.localPosition + uiScrollViewTransform.localPosition;

            if (movement == UIScrollView.Movement.Vertical)
            {
                // Distance left to a full cell away: 200 at offset 0, 150 at offset 50, zero or
                // less at a cell or more.
                axisOffsetAbs = cellWidthOrHeight - Mathf.Abs(offset.y);
            }
            else if (movement == UIScrollView.Movement.Horizontal)
            {
                axisOffsetAbs = cellWidthOrHeight - Mathf.Abs(offset.x);
            }

            // Within one cell the scale rises linearly from min to max, e.g. offset 50 gives 0.8 +
            // 150 × 0.001 = 0.95; farther children sit at min, written only when not already
            // there.
            if (axisOffsetAbs > 0 && axisOffsetAbs <= cellWidthOrHeight)
            {
                childTrans.localScale = childInitialScale * (minScaleFactor + axisOffsetAbs * scaleFactor);
            }
            else if (!childTrans.localScale.Equals(childInitialScale * minScaleFactor))
            {
                childTrans.localScale = childInitialScale * minScaleFactor;
            }

            if (isRotate)
            {
                Rotate(childTrans);
            }
        }
    }

    /// <summary>
    /// 获取子体的变换组件集合
    /// </summary>
    /// <returns></returns>
    public List<Transform> GetChildList()
    {
        Transform transform = this.transform;
        List<Transform> mChildList = new List<Transform>();

        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child && child.gameObject.activeSelf)
            {
                mChildList.Add(child);
            }
        }

        return mChildList;
    }

    private void Rotate(Transform childTrans)
    {
        // Tilt grows as scale falls: rotateAngle × (1 − (scale − min) / (max − min)), so 0 at max,
        // the full rotateAngle at min and 7.5° at 0.95 with rotateAngle 30; left gets positive y,
        // right negative, and offset 0 leaves the rotation unchanged. maxScaleFactor must differ
        // from minScaleFactor.
        if(movement == UIScrollView.Movement.Horizontal)
        {
            if (offset.x < 0)
            {
                leftOrBottomVector.y = rotateAngle * (1 - (childTrans.localScale.x - minScaleFactor) / (maxScaleFactor - minScaleFactor));
                childTrans.localEulerAngles = leftOrBottomVector;
            }
            else if (offset.x > 0)
            {
                rightOrTopVector.y = -1 * rotateAngle * (1 - (childTrans.localScale.x - minScaleFactor) / (maxScaleFactor - minScaleFactor));
                childTrans.localEulerAngles = rightOrTopVector;
            }
        }

        // Vertical scrolling tilts about x instead, using the y scale, positive below and negative
        // above.
        if (movement == UIScrollView.Movement.Vertical)
        {
            if (offset.y < 0)
            {
                leftOrBottomVector.x = rotateAngle * (1 - (childTrans.localScale.y - minScaleFactor) / (maxScaleFactor - minScaleFactor));
                childTrans.localEulerAngles = leftOrBottomVector;
            }
            else if (offset.y > 0)
            {
                rightOrTopVector.x = -1 * rotateAngle * (1 - (childTrans.localScale.y - minScaleFactor) / (maxScaleFactor - minScaleFactor));
                childTrans.localEulerAngles = rightOrTopVector;
            }
        }
    }
}
