// Stand-in for the Unity engine: the pointer, keys and touches, set by the host for the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Escape }

    public enum TouchPhase { Began, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static Vector3 pointer;
        static bool held, wasHeld;
        static HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();
        static List<Touch> touches = new List<Touch>();

        public static Vector3 mousePosition { get { return pointer; } }

        public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }

        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !keysBefore.Contains(key); }

        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        /// <summary>
        /// For the host: where the pointer is, in screen pixels, and whether it is held.
        /// </summary>
        public static void SetPointer(Vector3 screenPosition, bool down)
        {
            pointer = screenPosition;
            held = down;
        }

        public static void SetKey(KeyCode key, bool down)
        {
            if (down) keys.Add(key);
            else keys.Remove(key);
        }

        /// <summary>
        /// For the host: the touches of the next frame only.
        /// </summary>
        public static void SetTouches(params Touch[] next)
        {
            touches = new List<Touch>(next);
        }

        internal static void EndFrame()
        {
            wasHeld = held;
            keysBefore = new HashSet<KeyCode>(keys);
            touches.Clear();
        }

        internal static void Reset()
        {
            pointer = Vector3.zero;
            held = wasHeld = false;
            keys.Clear();
            keysBefore.Clear();
            touches.Clear();
        }
    }
}
