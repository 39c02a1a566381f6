/*
 * A single waiting indicator created through its manager at an optional position. Awake keeps only
 * the first copy as mInstance, and the static Hide destroys that copy when one exists.
 */
using UnityEngine;

public class MessageWaiting : MTokenUtils
{
    #region 必备参数
    public static MessageWaiting mInstance { get; private set; }

    public static MTokenManager<MessageWaiting> parent;
    #endregion

    #region static method
    /// <summary>
    /// The default Vector3 places the indicator at x 0, y 0.
    /// </summary>
    public static MessageWaiting Init(Vector3 mPosi = default(Vector3))
    {
        MessageWaiting mInitObject = parent.Add(mPosi.x, mPosi.y);
        if (mInitObject == null)
        {
            return null;
        }
        return mInitObject;
    }
    #endregion

    #region 生命周期函数
    private void Awake()
    {
        if (mInstance != null)
        {
            Destroy(gameObject);
            return;
        }
        mInstance = this;
    }

    private void OnDestroy()
    {
        mInstance = null;
    }
    #endregion


    public static void Hide()
    {
        if (mInstance != null)
        {
            mInstance.DestroyObj();
        }
    }
}
