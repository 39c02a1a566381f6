// Stand-in for EasyTouch's HedgehogTeam.EasyTouch.EasyTouch: the touch settings, the static gesture events and
// HostGesture, through which the host (the Player's touch/swipe lines) makes the gestures the events pass on.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class EasyTouch : MonoBehaviour
    {
        public enum GesturePriority { Tap, Slips }
        public enum DoubleTapDetection { BySystem, ByTime }
        public enum TwoFingerPickMethod { Finger, Average }
        public enum SwipeDirection { None, Left, Right, Up, Down, UpLeft, UpRight, DownLeft, DownRight, Other }

        public delegate void TouchCancelHandler(Gesture gesture);
        public delegate void Cancel2FingersHandler(Gesture gesture);
        public delegate void TouchStartHandler(Gesture gesture);
        public delegate void TouchDownHandler(Gesture gesture);
        public delegate void TouchUpHandler(Gesture gesture);
        public delegate void SimpleTapHandler(Gesture gesture);
        public delegate void DoubleTapHandler(Gesture gesture);
        public delegate void LongTapStartHandler(Gesture gesture);
        public delegate void LongTapHandler(Gesture gesture);
        public delegate void LongTapEndHandler(Gesture gesture);
        public delegate void DragStartHandler(Gesture gesture);
        public delegate void DragHandler(Gesture gesture);
        public delegate void DragEndHandler(Gesture gesture);
        public delegate void SwipeStartHandler(Gesture gesture);
        public delegate void SwipeHandler(Gesture gesture);
        public delegate void SwipeEndHandler(Gesture gesture);
        public delegate void TouchStart2FingersHandler(Gesture gesture);
        public delegate void TouchDown2FingersHandler(Gesture gesture);
        public delegate void TouchUp2FingersHandler(Gesture gesture);
        public delegate void SimpleTap2FingersHandler(Gesture gesture);
        public delegate void DoubleTap2FingersHandler(Gesture gesture);
        public delegate void LongTapStart2FingersHandler(Gesture gesture);
        public delegate void LongTap2FingersHandler(Gesture gesture);
        public delegate void LongTapEnd2FingersHandler(Gesture gesture);
        public delegate void TwistHandler(Gesture gesture);
        public delegate void TwistEndHandler(Gesture gesture);
        public delegate void PinchHandler(Gesture gesture);
        public delegate void PinchInHandler(Gesture gesture);
        public delegate void PinchOutHandler(Gesture gesture);
        public delegate void PinchEndHandler(Gesture gesture);
        public delegate void DragStart2FingersHandler(Gesture gesture);
        public delegate void Drag2FingersHandler(Gesture gesture);
        public delegate void DragEnd2FingersHandler(Gesture gesture);
        public delegate void SwipeStart2FingersHandler(Gesture gesture);
        public delegate void Swipe2FingersHandler(Gesture gesture);
        public delegate void SwipeEnd2FingersHandler(Gesture gesture);
        public delegate void EasyTouchIsReadyHandler();
        public delegate void OverUIElementHandler(Gesture gesture);
        public delegate void UIElementTouchUpHandler(Gesture gesture);

        public static event TouchCancelHandler On_Cancel;
        public static event Cancel2FingersHandler On_Cancel2Fingers;
        public static event TouchStartHandler On_TouchStart;
        public static event TouchDownHandler On_TouchDown;
        public static event TouchUpHandler On_TouchUp;
        public static event SimpleTapHandler On_SimpleTap;
        public static event DoubleTapHandler On_DoubleTap;
        public static event LongTapStartHandler On_LongTapStart;
        public static event LongTapHandler On_LongTap;
        public static event LongTapEndHandler On_LongTapEnd;
        public static event DragStartHandler On_DragStart;
        public static event DragHandler On_Drag;
        public static event DragEndHandler On_DragEnd;
        public static event SwipeStartHandler On_SwipeStart;
        public static event SwipeHandler On_Swipe;
        public static event SwipeEndHandler On_SwipeEnd;
        public static event TouchStart2FingersHandler On_TouchStart2Fingers;
        public static event TouchDown2FingersHandler On_TouchDown2Fingers;
        public static event TouchUp2FingersHandler On_TouchUp2Fingers;
        public static event SimpleTap2FingersHandler On_SimpleTap2Fingers;
        public static event DoubleTap2FingersHandler On_DoubleTap2Fingers;
        public static event LongTapStart2FingersHandler On_LongTapStart2Fingers;
        public static event LongTap2FingersHandler On_LongTap2Fingers;
        public static event LongTapEnd2FingersHandler On_LongTapEnd2Fingers;
        public static event TwistHandler On_Twist;
        public static event TwistEndHandler On_TwistEnd;
        public static event PinchHandler On_Pinch;
        public static event PinchInHandler On_PinchIn;
        public static event PinchOutHandler On_PinchOut;
        public static event PinchEndHandler On_PinchEnd;
        public static event DragStart2FingersHandler On_DragStart2Fingers;
        public static event Drag2FingersHandler On_Drag2Fingers;
        public static event DragEnd2FingersHandler On_DragEnd2Fingers;
        public static event SwipeStart2FingersHandler On_SwipeStart2Fingers;
        public static event Swipe2FingersHandler On_Swipe2Fingers;
        public static event SwipeEnd2FingersHandler On_SwipeEnd2Fingers;
        public static event EasyTouchIsReadyHandler On_EasyTouchIsReady;
        public static event OverUIElementHandler On_OverUIElement;
        public static event UIElementTouchUpHandler On_UIElementTouchUp;

        public bool enable = true;
        public bool enableRemote;
        public GesturePriority gesturePriority;
        public float StationaryTolerance = 15f;
        public float longTapTime = 1f;
        public float swipeTolerance = 0.85f;
        public float minPinchLength;
        public float minTwistAngle;
        public DoubleTapDetection doubleTapDetection;
        public float doubleTapTime = 0.3f;
        public bool alwaysSendSwipe;
        public bool enable2FingersGesture = true;
        public bool enableTwist = true;
        public bool enablePinch = true;
        public bool enable2FingersSwipe = true;
        public TwoFingerPickMethod twoFingerPickMethod;
        public List<ECamera> touchCameras = new List<ECamera>();
        public bool autoSelect;
        public LayerMask pickableLayers3D;
        public bool enable2D;
        public LayerMask pickableLayers2D;
        public bool autoUpdatePickedObject;
        public bool allowUIDetection;
        public bool enableUIMode;
        public bool autoUpdatePickedUI;
        public bool enabledNGuiMode;
        public LayerMask nGUILayers;
        public List<Camera> nGUICameras = new List<Camera>();
        public bool enableSimulation;
        public KeyCode twistKey;
        public KeyCode swipeKey;
        public bool showGuiInspector;
        public bool showSelectInspector;
        public bool showGestureInspector;
        public bool showTwoFingerInspector;
        public bool showSecondFingerInspector;
        public Texture secondFingerTexture;

        static EasyTouch s_Instance;
        static Gesture s_Current;
        static Vector2 s_LastPosition;

        public static EasyTouch instance { get { return s_Instance; } }
        public static Gesture current { get { return s_Current; } }

        void Awake() { s_Instance = this; }
        void Start() { if (On_EasyTouchIsReady != null) On_EasyTouchIsReady(); }
        void OnDestroy() { if (s_Instance == this) s_Instance = null; }

        /// <summary>
        /// Host side (no EasyTouch counterpart): "touch" taps at (x, y); "swipe" swipes from the last
        /// touched point to (x, y). Nothing happens without an enabled EasyTouch in the scene.
        /// </summary>
        public static void HostGesture(string kind, float x, float y)
        {
            if (s_Instance == null || !s_Instance.enable || !s_Instance.isActiveAndEnabled) return;
            // A touch starts and ends at (x, y), while a swipe starts where the previous
            // HostGesture ended, which is (0, 0) before the first call. For example, a touch at
            // (100, 50) followed by a swipe to (100, 150) gives deltaPosition (0, 100),
            // swipeLength 100 and direction Up.
            Gesture g = new Gesture { touchCount = 1, startPosition = kind == "swipe" ? s_LastPosition : new Vector2(x, y), position = new Vector2(x, y) };
            g.deltaPosition = g.position - g.startPosition;
            g.swipeLength = g.deltaPosition.magnitude;
            g.swipe = Direction(g.deltaPosition);
            s_LastPosition = g.position;
            s_Current = g;
            // All of a gesture's events are raised within this one call, in the order below,
            // whereas real EasyTouch raises them from live input across the frames a finger is
            // down; current is non-null only while they run.
            if (On_TouchStart != null) On_TouchStart(g);
            if (kind == "swipe")
            {
                if (On_SwipeStart != null) On_SwipeStart(g);
                if (On_Swipe != null) On_Swipe(g);
                if (On_TouchUp != null) On_TouchUp(g);
                if (On_SwipeEnd != null) On_SwipeEnd(g);
            }
            else
            {
                if (On_TouchDown != null) On_TouchDown(g);
                if (On_TouchUp != null) On_TouchUp(g);
                if (On_SimpleTap != null) On_SimpleTap(g);
            }
            s_Current = null;
        }

        static SwipeDirection Direction(Vector2 d)
        {
            if (d.magnitude < 1e-5f) return SwipeDirection.None;
            // Splits directions into eight 45-degree sectors, counter-clockwise from the right.
            // For (1, 1), atan2 gives π/4, and times 4/π that is sector 1, UpRight. For (0, -1),
            // -π/2 gives -2, and plus 8 mod 8 that is sector 6, Down. swipeTolerance plays no part
            // and Other never results here, whereas EasyTouch tests swipes against swipeTolerance.
            int sector = ((int)Math.Round(Math.Atan2(d.y, d.x) * 4 / Math.PI) + 8) % 8;
            return new[] { SwipeDirection.Right, SwipeDirection.UpRight, SwipeDirection.Up, SwipeDirection.UpLeft,
                SwipeDirection.Left, SwipeDirection.DownLeft, SwipeDirection.Down, SwipeDirection.DownRight }[sector];
        }

        // No UI or physics to pick through: nothing is ever under a finger.
        public static bool IsFingerOverUIElement(int fingerIndex) { return false; }
        public static GameObject GetCurrentPickedUIElement(int fingerIndex, bool isTwoFinger) { return null; }
        public static GameObject GetCurrentPickedObject(int fingerIndex, bool isTwoFinger) { return null; }
        public static GameObject GetGameObjectAt(Vector2 position, bool isTwoFinger = false) { return null; }
        /// <summary>
        /// Non-zero only inside the event handlers of a HostGesture call, where it is 1; real
        /// EasyTouch counts the fingers actually on screen.
        /// </summary>
        public static int GetTouchCount() { return s_Current != null ? s_Current.touchCount : 0; }
        public static void ResetTouch(int fingerIndex) { s_Current = null; }

        public static void SetEnabled(bool enable) { s_Instance.enable = enable; }
        public static bool GetEnabled() { return s_Instance.enable; }
        public static void SetEnableUIDetection(bool enable) { s_Instance.allowUIDetection = enable; }
        public static bool GetEnableUIDetection() { return s_Instance.allowUIDetection; }
        public static void SetUICompatibily(bool value) { s_Instance.enableUIMode = value; }
        public static bool GetUIComptability() { return s_Instance.enableUIMode; }
        public static void SetAutoUpdateUI(bool value) { s_Instance.autoUpdatePickedUI = value; }
        public static bool GetAutoUpdateUI() { return s_Instance.autoUpdatePickedUI; }
        public static void SetNGUICompatibility(bool value) { s_Instance.enabledNGuiMode = value; }
        public static bool GetNGUICompatibility() { return s_Instance.enabledNGuiMode; }
        public static void SetEnableAutoSelect(bool value) { s_Instance.autoSelect = value; }
        public static bool GetEnableAutoSelect() { return s_Instance.autoSelect; }
        public static void SetAutoUpdatePickedObject(bool value) { s_Instance.autoUpdatePickedObject = value; }
        public static bool GetAutoUpdatePickedObject() { return s_Instance.autoUpdatePickedObject; }
        public static void Set3DPickableLayer(LayerMask mask) { s_Instance.pickableLayers3D = mask; }
        public static LayerMask Get3DPickableLayer() { return s_Instance.pickableLayers3D; }
        public static void AddCamera(Camera cam, bool guiCam = false) { s_Instance.touchCameras.Add(new ECamera(cam, guiCam)); }
        public static void RemoveCamera(Camera cam) { s_Instance.touchCameras.RemoveAll(c => c.camera == cam); }
        public static Camera GetCamera(int index = 0) { return index < s_Instance.touchCameras.Count ? s_Instance.touchCameras[index].camera : null; }
        public static void SetEnable2DCollider(bool value) { s_Instance.enable2D = value; }
        public static bool GetEnable2DCollider() { return s_Instance.enable2D; }
        public static void Set2DPickableLayer(LayerMask mask) { s_Instance.pickableLayers2D = mask; }
        public static LayerMask Get2DPickableLayer() { return s_Instance.pickableLayers2D; }
        public static void SetGesturePriority(GesturePriority value) { s_Instance.gesturePriority = value; }
        public static GesturePriority GetGesturePriority() { return s_Instance.gesturePriority; }
        public static void SetStationaryTolerance(float tolerance) { s_Instance.StationaryTolerance = tolerance; }
        public static float GetStationaryTolerance() { return s_Instance.StationaryTolerance; }
        public static void SetLongTapTime(float time) { s_Instance.longTapTime = time; }
        public static float GetlongTapTime() { return s_Instance.longTapTime; }
        public static void SetDoubleTapTime(float time) { s_Instance.doubleTapTime = time; }
        public static float GetDoubleTapTime() { return s_Instance.doubleTapTime; }
        public static void SetDoubleTapMethod(DoubleTapDetection detection) { s_Instance.doubleTapDetection = detection; }
        public static DoubleTapDetection GetDoubleTapMethod() { return s_Instance.doubleTapDetection; }
        public static void SetSwipeTolerance(float tolerance) { s_Instance.swipeTolerance = tolerance; }
        public static float GetSwipeTolerance() { return s_Instance.swipeTolerance; }
        public static void SetEnable2FingersGesture(bool enable) { s_Instance.enable2FingersGesture = enable; }
        public static bool GetEnable2FingersGesture() { return s_Instance.enable2FingersGesture; }
        public static void SetTwoFingerPickMethod(TwoFingerPickMethod pickMethod) { s_Instance.twoFingerPickMethod = pickMethod; }
        public static TwoFingerPickMethod GetTwoFingerPickMethod() { return s_Instance.twoFingerPickMethod; }
        public static void SetEnablePinch(bool enable) { s_Instance.enablePinch = enable; }
        public static bool GetEnablePinch() { return s_Instance.enablePinch; }
        public static void SetMinPinchLength(float length) { s_Instance.minPinchLength = length; }
        public static float GetMinPinchLength() { return s_Instance.minPinchLength; }
        public static void SetEnableTwist(bool enable) { s_Instance.enableTwist = enable; }
        public static bool GetEnableTwist() { return s_Instance.enableTwist; }
        public static void SetMinTwistAngle(float angle) { s_Instance.minTwistAngle = angle; }
        public static float GetMinTwistAngle() { return s_Instance.minTwistAngle; }
        public static bool GetSecondeFingerSimulation() { return s_Instance.enableSimulation; }
        public static void SetSecondFingerSimulation(bool value) { s_Instance.enableSimulation = value; }

        /// <summary>Drops every handler of every gesture event.</summary>
        public static void ForceClearEvents()
        {
            On_Cancel = null; On_Cancel2Fingers = null; On_TouchStart = null; On_TouchDown = null; On_TouchUp = null;
            On_SimpleTap = null; On_DoubleTap = null; On_LongTapStart = null; On_LongTap = null; On_LongTapEnd = null;
            On_DragStart = null; On_Drag = null; On_DragEnd = null; On_SwipeStart = null; On_Swipe = null; On_SwipeEnd = null;
            On_TouchStart2Fingers = null; On_TouchDown2Fingers = null; On_TouchUp2Fingers = null; On_SimpleTap2Fingers = null;
            On_DoubleTap2Fingers = null; On_LongTapStart2Fingers = null; On_LongTap2Fingers = null; On_LongTapEnd2Fingers = null;
            On_Twist = null; On_TwistEnd = null; On_Pinch = null; On_PinchIn = null; On_PinchOut = null; On_PinchEnd = null;
            On_DragStart2Fingers = null; On_Drag2Fingers = null; On_DragEnd2Fingers = null; On_SwipeStart2Fingers = null;
            On_Swipe2Fingers = null; On_SwipeEnd2Fingers = null; On_EasyTouchIsReady = null; On_OverUIElement = null;
            On_UIElementTouchUp = null;
        }
    }
}
