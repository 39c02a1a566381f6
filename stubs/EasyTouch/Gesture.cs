// Stand-in for EasyTouch's HedgehogTeam.EasyTouch.Gesture (one touch gesture as the events pass it) and ECamera.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class Gesture
    {
        public int fingerIndex;
        public int touchCount;
        public Vector2 startPosition;
        public Vector2 position;
        public Vector2 deltaPosition;
        public EasyTouch.SwipeDirection swipe;
        public float swipeLength;
    }

    /// <summary>A camera EasyTouch picks through, and whether it is a GUI camera.</summary>
    public class ECamera
    {
        public Camera camera;
        public bool guiCamera;

        public ECamera(Camera cam, bool gui)
        {
            camera = cam;
            guiCamera = gui;
        }
    }
}
