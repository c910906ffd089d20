// Stand-in for the Unity engine's input: the host sets the touches and keys of the next frame;
// Engine.Step clears them after that frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static Touch[] touches = new Touch[0];
        static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        public static Vector3 mousePosition;

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];

        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);

        /// <summary>
        /// A single touch also moves the mouse position, as on a device.
        /// </summary>
        public static void SetTouches(params Touch[] frameTouches)
        {
            touches = frameTouches;
            if (frameTouches.Length == 1) mousePosition = frameTouches[0].position;
        }

        public static void SetKeyUp(KeyCode key) => keysUp.Add(key);

        internal static void EndFrame()
        {
            touches = new Touch[0];
            keysUp.Clear();
        }
    }
}
