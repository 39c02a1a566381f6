/*
 * Shows an error panel with a message and two buttons. One button returns to the main screen and
 * the other reopens the QR scanner through the main manager; either click then removes the panel.
 * Init loads the prefab, creates a copy under "MainWindow" and sets the label on whichever copy
 * Awake kept as mInstance. Click handlers are attached in OnEnable, and OnDisable detaches them
 * and clears mInstance.
 */
using GameCenterSDK;
using UnityEngine;

public class MErrorCode : MTokenUtils
{
    #region 必备参数
    public static MErrorCode mInstance { get; private set; }

    public GameObject BtnBackHome;

    public GameObject BtnAgain;

    public UILabel LabErrorInfo;

    /// <summary>
    /// One static slot shared by every Init call: its current value is passed to GetPrefab and
    /// replaced by the result.
    /// </summary>
    private static GameObject _prefab = null;
    #endregion

    #region static method
    public static MErrorCode Init(string message)
    {
        _prefab = GetPrefab(_prefab, "Main/Panel_ErrorCode");
        MErrorCode mInitObject = CreateInstance<MErrorCode>(_prefab, "MainWindow");
        if (mInitObject == null)
        {
            return null;
        }
        // The static instance is used rather than the new object, because the new copy may have
        // destroyed itself in Awake.
        mInitObject = mInstance;
        mInitObject.SetParam(message);
        return mInitObject;
    }
    #endregion




    public void SetParam(string message)
    {
        LabErrorInfo.text = message;
    }


    #region 生命周期函数
    private void Awake()
    {
        // A second copy destroys itself, so a later Init while one is open sets its message on
        // the open one and returns that.
        if (mInstance != null)
        {
            Destroy(gameObject);
            return;
        }
        mInstance = this;
    }


    private void OnDisable()
    {
        if (mInstance == this)
        {
            mInstance = null;
        }
        if (BtnBackHome != null)
        {
            UIEventListener.Get(BtnBackHome.gameObject).onClick -= OnClickEvent_BackHome;
        }
        if (BtnAgain != null)
        {
            UIEventListener.Get(BtnAgain.gameObject).onClick -= OnClickEvent_Again;
        }
    }


    /// <summary>
    /// 注册事件
    /// </summary>
    private void OnEnable()
    {
        if (BtnBackHome != null)
        {
            UIEventListener.Get(BtnBackHome.gameObject).onClick += OnClickEvent_BackHome;
        }
        if (BtnAgain != null)
        {
            UIEventListener.Get(BtnAgain.gameObject).onClick += OnClickEvent_Again;
        }
    }
    #endregion




    #region 按钮点击事件
    public void OnClickEvent_BackHome(GameObject button)
    {
        MMainManager.Init();
        DestroyObj();
    }

    public void OnClickEvent_Again(GameObject button)
    {
        // Reads MMainManager.mInstance directly, so a main manager object must still exist when
        // this button is clicked, or this line throws.
        MMainManager.mInstance.CallScanWindow();
        DestroyObj();
    }
    #endregion


}
