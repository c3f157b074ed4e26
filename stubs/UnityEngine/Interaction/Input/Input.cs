// Stand-in of UnityEngine.Input: mouse, keys, touches and acceleration as the host set them for this frame.
// Down/Up flags hold for one frame; EndFrame (called by the frame loop) clears them and ages the touches.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Input
    {
        internal static Vector3 mouse;
        internal static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
        internal static Touch[] touchList = Array.Empty<Touch>();

        public static Vector3 mousePosition => mouse;
        public static bool GetMouseButton(int button) => held[button];
        public static bool GetMouseButtonDown(int button) => down[button];
        public static bool GetMouseButtonUp(int button) => up[button];

        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);

        public static int touchCount => touchList.Length;
        public static Touch[] touches => (Touch[])touchList.Clone();
        public static Touch GetTouch(int index) => touchList[index];
        public static bool simulateMouseWithTouches { get; set; } = true;
        public static Vector3 acceleration { get; internal set; }

        internal static void SetButton(int button, bool pressed)
        {
            if (held[button] == pressed) return;
            held[button] = pressed;
            (pressed ? down : up)[button] = true;
        }

        internal static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed ? keys.Add(key) : keys.Remove(key)) (pressed ? keysDown : keysUp).Add(key);
        }

        internal static void EndFrame()
        {
            Array.Clear(down, 0, 3);
            Array.Clear(up, 0, 3);
            keysDown.Clear();
            keysUp.Clear();
            var left = new List<Touch>();
            foreach (var t in touchList)
            {
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) continue;
                var n = t;
                n.phase = TouchPhase.Stationary;
                n.deltaPosition = Vector2.zero;
                left.Add(n);
            }
            touchList = left.ToArray();
        }

        internal static void ResetAll()
        {
            mouse = Vector3.zero;
            Array.Clear(held, 0, 3);
            keys.Clear();
            EndFrame();
            touchList = Array.Empty<Touch>();
            acceleration = Vector3.zero;
            simulateMouseWithTouches = true;
            EventSystem.systems.Clear();
        }
    }
}
