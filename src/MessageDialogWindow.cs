/*
 * A single dialog that survives scene loads and shows a message and remark with one Ok button, Ok
 * and Cancel, or no buttons. Awake keeps the first copy, wires the three buttons once and hides
 * them. ShowMessageBox sets the texts, alignment, callback and visible buttons. A press closes the
 * window first and then reports Ok or Cancel to the stored callback; presses 0.5 seconds or less
 * after the previous press attempt are ignored.
 */
using UnityEngine;

public class MessageDialogWindow : MTokenUtils
{
    #region 必备参数
    public static MessageDialogWindow mInstance { get; private set; }


    public UILabel lblNote;

    public UILabel lblRemarks;

    public UIButton btnSubmit;

    public UIButton btnYes;

    public UIButton btnNo;

    /// <summary>
    /// Time of the last press attempt, rejected ones included; it starts at 0.
    /// </summary>
    private float mClickTime;

    private MessageDialogEnum.OnReceiveMessageBoxResult callback;

    public static MTokenManager<MessageDialogWindow> parent;
    #endregion

    #region static method
    public static MessageDialogWindow Init()
    {
        MessageDialogWindow mInitObject = parent.Add();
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

        DontDestroyOnLoad(gameObject);

        // Plain assignment replaces any other onClick handler on these buttons; Submit and Yes
        // share the Ok path.
        UIEventListener.Get(btnSubmit.gameObject).onClick = OnSubmitHandler;
        UIEventListener.Get(btnYes.gameObject).onClick = OnSubmitHandler;
        UIEventListener.Get(btnNo.gameObject).onClick = OnCancelHandler;
        ResetButtons();
    }

    private void OnDestroy()
    {
        mInstance = null;
    }
    #endregion



    //屏蔽提示窗需要隐藏的按鈕
    private void ResetButtons()
    {
        NGUITools.SetActive(btnSubmit.gameObject, false);
        NGUITools.SetActive(btnYes.gameObject, false);
        NGUITools.SetActive(btnNo.gameObject, false);
    }


    public void ShowMessageBox(string context, string remark, int align, MessageDialogEnum.Style style, MessageDialogEnum.OnReceiveMessageBoxResult callback)
    {
        lblNote.text = context;
        lblRemarks.text = remark;
        // 0 centers, 1 aligns left, 2 aligns right; any other value keeps the labels' current
        // alignment.
        switch (align)
        {
            case 0:
                lblNote.alignment = NGUIText.Alignment.Center;
                lblRemarks.alignment = NGUIText.Alignment.Center;
                break;
            case 1:
                lblNote.alignment = NGUIText.Alignment.Left;
                lblRemarks.alignment = NGUIText.Alignment.Left;
                break;
            case 2:
                lblNote.alignment = NGUIText.Alignment.Right;
                lblRemarks.alignment = NGUIText.Alignment.Right;
                break;
        }
        this.callback = callback;

        // All buttons are hidden first, so Style.Blanks shows no buttons at all.
        ResetButtons();
        if (style == MessageDialogEnum.Style.Ok)
        {
            NGUITools.SetActive(btnSubmit.gameObject, true);
        }
        else if (style == MessageDialogEnum.Style.OkAndCancel)
        {
            NGUITools.SetActive(btnYes.gameObject, true);
            NGUITools.SetActive(btnNo.gameObject, true);
        }
    }

    public void HideMessageBox()
    {
        Vanish();
    }

    private void OnSubmitHandler(GameObject o)
    {
        if (!IsClickAllowed())
        {
            return;
        }
        HideMessageBox();
        if (callback != null)
        {
            callback(MessageDialogEnum.Result.Ok);
        }
    }

    private void OnCancelHandler(GameObject o)
    {
        if (!IsClickAllowed())
        {
            return;
        }
        HideMessageBox();
        if (callback != null)
        {
            callback(MessageDialogEnum.Result.Cancel);
        }
    }

    protected virtual bool IsClickAllowed()
    {
        bool returnValue = false;
        float sinceLastClick = Time.realtimeSinceStartup - mClickTime;
        // The time is saved even for rejected presses, so fast taps keep blocking each other:
        // presses at 1.0s, 1.3s and 1.6s let only the first through, since each gap is 0.3s. A
        // press within 0.5s of startup is rejected, because mClickTime starts at 0.
        mClickTime = Time.realtimeSinceStartup;
        // 限制点击速度
        if (sinceLastClick > 0.5f)
        {
            returnValue = true;
        }
        return returnValue;
    }
}
