// Stand-in for 2D Toolkit's tk2dUIItem (a pressable UI item: press, release, click and hover events, the
// messages sent to a target object, the parent item) and tk2dUITouch. SimulateClick is what a host click calls.
using System;
using System.Reflection;
using UnityEngine;

public struct tk2dUITouch
{
}

public class tk2dUIItem : MonoBehaviour
{
    public GameObject sendMessageTarget;
    public string SendMessageOnDownMethodName = "";
    public string SendMessageOnUpMethodName = "";
    public string SendMessageOnClickMethodName = "";
    public string SendMessageOnReleaseMethodName = "";
    public bool registerPressFromChildren;
    public bool isHoverEnabled;
    public Transform[] editorExtraBounds = new Transform[0];
    public Transform[] editorIgnoreBounds = new Transform[0];

    private bool m_IsPressed;
    private tk2dUITouch m_Touch;
    private tk2dUIItem m_ParentUIItem;
    private bool m_IsChildOfAnotherUIItem;

    public event Action OnDown;
    public event Action OnUp;
    public event Action OnClick;
    public event Action OnRelease;
    public event Action OnHoverOver;
    public event Action OnHoverOut;
    public event Action<tk2dUIItem> OnDownUIItem;
    public event Action<tk2dUIItem> OnUpUIItem;
    public event Action<tk2dUIItem> OnClickUIItem;
    public event Action<tk2dUIItem> OnReleaseUIItem;
    public event Action<tk2dUIItem> OnHoverOverUIItem;
    public event Action<tk2dUIItem> OnHoverOutUIItem;

    public bool IsPressed { get { return m_IsPressed; } }
    public tk2dUITouch Touch { get { return m_Touch; } }
    public tk2dUIItem ParentUIItem { get { return m_ParentUIItem; } }

    public void UpdateParent()
    {
        Transform p = transform.parent;
        m_ParentUIItem = p != null ? p.GetComponentInParent<tk2dUIItem>() : null;
    }

    public void ManuallySetParent(tk2dUIItem newParentUIItem) { m_ParentUIItem = newParentUIItem; }
    public void RemoveParent() { m_ParentUIItem = null; }

    public bool Press(tk2dUITouch touch) { return Press(touch, null); }

    public bool Press(tk2dUITouch touch, tk2dUIItem sentFromChild)
    {
        if (m_IsPressed) return false;
        m_IsPressed = true;
        m_Touch = touch;
        Raise(OnDown, OnDownUIItem, SendMessageOnDownMethodName);
        return true;
    }

    public void UpdateTouch(tk2dUITouch touch) { m_Touch = touch; }

    /// <summary>A release of a pressed item is a click: up, click, then release.</summary>
    public void Release()
    {
        if (!m_IsPressed) return;
        m_IsPressed = false;
        Raise(OnUp, OnUpUIItem, SendMessageOnUpMethodName);
        Raise(OnClick, OnClickUIItem, SendMessageOnClickMethodName);
        Raise(OnRelease, OnReleaseUIItem, SendMessageOnReleaseMethodName);
    }

    /// <summary>The touch moved onto another item: a press on this one ends without a click.</summary>
    public void CurrentOverUIItem(tk2dUIItem overUIItem)
    {
        if (overUIItem != this && !CheckIsUIItemChildOfMe(overUIItem)) Exit();
    }

    public bool CheckIsUIItemChildOfMe(tk2dUIItem uiItem)
    {
        for (tk2dUIItem p = uiItem != null ? uiItem.m_ParentUIItem : null; p != null; p = p.m_ParentUIItem)
            if (p == this) return true;
        return false;
    }

    public void Exit()
    {
        if (!m_IsPressed) return;
        m_IsPressed = false;
        Raise(OnUp, OnUpUIItem, SendMessageOnUpMethodName);
        Raise(OnRelease, OnReleaseUIItem, SendMessageOnReleaseMethodName);
    }

    public bool HoverOver(tk2dUIItem prevHover)
    {
        if (!isHoverEnabled) return false;
        Raise(OnHoverOver, OnHoverOverUIItem, null);
        return true;
    }

    public void HoverOut(tk2dUIItem currHoverButton)
    {
        if (isHoverEnabled) Raise(OnHoverOut, OnHoverOutUIItem, null);
    }

    public void SimulateClick()
    {
        Press(new tk2dUITouch());
        Release();
    }

    public void InternalSetIsChildOfAnotherUIItem(bool state) { m_IsChildOfAnotherUIItem = state; }
    public bool InternalGetIsChildOfAnotherUIItem() { return m_IsChildOfAnotherUIItem; }

    private void Raise(Action action, Action<tk2dUIItem> itemAction, string message)
    {
        if (action != null) action();
        if (itemAction != null) itemAction(this);
        if (sendMessageTarget == null || string.IsNullOrEmpty(message)) return;
        foreach (MonoBehaviour mb in sendMessageTarget.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = EngineHost.FindMethod(mb.GetType(), message, 1);
            if (m != null) m.Invoke(mb, new object[] { this });
            else EngineHost.Send(mb, message);
        }
    }
}
