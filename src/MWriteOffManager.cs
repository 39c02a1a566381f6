/*
 * Shows one scanned coupon (icon, name, note) and reports the user's choice through a RadioButtons
 * callback given by the caller. Init loads the prefab, creates a copy under "MainWindow" and
 * passes the coupon and callback to the copy kept as mInstance, which stores them and fills the
 * widgets. Confirm only reports CONFIRMED and leaves closing to the caller. Cancel reports
 * CANCELED and then destroys the panel. Back home recreates the main screen without calling the
 * callback.
 */
using UnityEngine;

public class MWriteOffManager : MTokenUtils
{
    #region 必备参数
    public static MWriteOffManager mInstance { get; private set; }



    public UITexture TexCouponIcon;

    public UILabel LabCouponName;

    public UILabel LabCouponNote;

    public GameObject BtnBackHome;

    public GameObject BtnConfirm;

    public GameObject BtnCancel;




    /// <summary>
    /// Called by the Confirm and Cancel buttons; while it is null, those clicks report nothing.
    /// </summary>
    private RadioButtons.OnClickResult OnClickPayment;

    public MCouponResults CouponInfo
    { get { return _couponInfo; } set { _couponInfo = value; } }
    private MCouponResults _couponInfo;




    private static GameObject _prefab = null;
    #endregion

    #region static method
    public static MWriteOffManager Init(MCouponResults couponResults, RadioButtons.OnClickResult callback)
    {
        _prefab = GetPrefab(_prefab, "Main/Panel_WriteOff");
        MWriteOffManager mInitObject = CreateInstance<MWriteOffManager>(_prefab, "MainWindow");
        if (mInitObject == null)
        {
            return null;
        }
        // A new copy may have destroyed itself in Awake if a panel is already open, so the
        // parameters go to the open one.
        mInitObject = mInstance;
        mInitObject.SetParam(couponResults, callback);
        return mInitObject;
    }
    #endregion


    public void SetParam(MCouponResults couponResults, RadioButtons.OnClickResult callback)
    {
        CouponInfo = couponResults;
        OnClickPayment = callback;
        RefreshDisplay();
    }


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
        if (BtnConfirm != null)
        {
            UIEventListener.Get(BtnConfirm.gameObject).onClick -= OnClickEvent_Confirm;
        }
        if (BtnCancel != null)
        {
            UIEventListener.Get(BtnCancel.gameObject).onClick -= OnClickEvent_Cancel;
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
        if (BtnConfirm != null)
        {
            UIEventListener.Get(BtnConfirm.gameObject).onClick += OnClickEvent_Confirm;
        }
        if (BtnCancel != null)
        {
            UIEventListener.Get(BtnCancel.gameObject).onClick += OnClickEvent_Cancel;
        }
    }

    #endregion




    #region 按钮点击事件
    //返回主页
    public void OnClickEvent_BackHome(GameObject button)
    {
        MMainManager.Init();
        DestroyObj();
    }


    //确认核销
    public void OnClickEvent_Confirm(GameObject button)
    {
        if (OnClickPayment != null)
        {
            OnClickPayment(RadioButtons.Result.CONFIRMED);
        }
    }

    //重新扫描
    public void OnClickEvent_Cancel(GameObject button)
    {
        // The callback runs before the panel is destroyed; in the main flow it reopens the
        // scanner.
        if (OnClickPayment != null)
        {
            OnClickPayment(RadioButtons.Result.CANCELED);
        }
        DestroyObj();
    }
    #endregion




    private void RefreshDisplay()
    {
        //优惠券图片
        if (TexCouponIcon != null && !string.IsNullOrEmpty(CouponInfo.couponinfo.icon))
        {
            MWebImage mMWebImage = TexCouponIcon.GetComponent<MWebImage>();
            if (mMWebImage == null)
            {
                mMWebImage = MWebImage.SetImage(TexCouponIcon.gameObject, null, CouponInfo.couponinfo.icon);
            }
            else
            {
                mMWebImage.ReplaceImage(null, CouponInfo.couponinfo.icon);
            }
        }

        // Name and note are set even when no icon loads; CouponInfo and its couponinfo must be
        // non-null here.
        LabCouponName.text = CouponInfo.couponinfo.name;
        LabCouponNote.text = CouponInfo.couponinfo.note;
    }
}
