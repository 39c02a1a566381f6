/*
 * Floating tip text that fades in, lives for a set time, then fades out and destroys itself. Init
 * places a copy through its manager at the given position, and SetParam sets the fade and movement
 * targets, text, lifetime and start time. Each frame, Update advances the fade; when the lifetime
 * or movement ends it sets the fade target to 0. Once the tip is transparent and no longer alive,
 * it is destroyed.
 */
using UnityEngine;

public class MessageTips : MTokenUtils
{
    #region 属性
    public bool IsEnableMove
    {
        get { return _isEnableMove; }
        set { _isEnableMove = value; }
    }
    private bool _isEnableMove;

    public float LiveTime
    {
        get { return _liveTime; }
        set { _liveTime = value; ;}
    }
    private float _liveTime;

    public float CurrentTime
    {
        get { return _currentTime; }
        set { _currentTime = value; ; }
    }
    private float _currentTime;

    private float MovementTime
    {
        // The moment fading should begin. Update sets CurrentTime to now minus this, so it stays
        // negative while the tip lives: created at 10s with LiveTime 3, this is 13, and at 12s
        // CurrentTime is -1.
        get { return _moveTime + LiveTime; }
    }

    private float _moveTime;

    public bool IsCompletes
    {
        get { return _isCompletes; }
        set { _isCompletes = value; }
    }
    private bool _isCompletes;
    #endregion

    #region static method
    public static MTokenManager<MessageTips> parent;

    public static MessageTips Init(string mText,Vector3 mPosi, bool mMove, float mTime)
    {
        MessageTips mInitObject = parent.Add(mPosi.x, mPosi.y);
        if (mInitObject == null)
        {
            return null;
        }
        mInitObject.SetParam(mText, mPosi, mMove, mTime);
        return mInitObject;
    }
    #endregion

    #region 公共方法

    /// <summary>
    /// 设置TIP参数
    /// </summary>
    /// <param name="tipText"></param> 显示文本
    /// <param name="tipPos"></param> 起始坐标
    /// <param name="tipMove"></param> 是否启用移动
    /// <param name="tipTime"></param> 生命时间
    public void SetParam(string tipText, Vector3 tipPos, bool tipMove, float tipTime)
    {
        // 初始化参数 Start
        TargetDelta = 1.0f;
        CurrentDelta = 0;
        DeltaSpeed = 10;
        Alive = true;
        StartPosi = tipPos;
        // Target is 60 units above the start height, with x and z set to 0.
        TargetPosi = new Vector3(0, StartPosi.y + 60, 0);
        InitMoveCurve(0, 2);
        // 初始化参数 End

        CurrentTime = 0;
        UILabel label = gameObject.transform.Find("Window/LabelPopup").gameObject.GetComponent<UILabel>();
        // Text, movement flag and lifetime are set only when the label component is found;
        // otherwise LiveTime keeps its earlier value.
        if (label != null)
        {
            label.text = tipText;
            IsEnableMove = tipMove;
            LiveTime = tipTime;
        }
        // A nonzero lifetime starts the tip fully transparent so it fades in toward TargetDelta 1;
        // with zero the alpha is untouched and Update does nothing.
        if (0 != LiveTime)
        {
            SetWidgetAlpha(0);
        }
        _moveTime = Time.realtimeSinceStartup;
        IsCompletes = false;
    }
    #endregion


    protected virtual void Update()
    {
        if (0 != LiveTime)
        {
            CalcInterpolate(IgnoreTimeScale ? RealTime.deltaTime : Time.deltaTime);
            if (!IsCompletes)
            {
                CurrentTime = RealTime.time - MovementTime;
                if (IsEnableMove)
                {
                    //移动
                    LerpMovementY(CurrentTime);

                    //存活时间检测 移动一样没透明度
                    if (IsMoveRuning())
                    {
                        Alive = false;
                        TargetDelta = 0;
                    }
                }
                else if (CurrentTime >= 0)
                {
                    Alive = false;
                    TargetDelta = 0;
                }
                //透明度检测
                if (GetWidgetAlpha() <= 0 && !Alive)
                {
                    IsCompletes = true;
                }
            }
            if (IsCompletes)
            {
                DestroyObj();
            }
        }
    }
}
