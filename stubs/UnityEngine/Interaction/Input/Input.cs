// Stand-in of UnityEngine.Input: mouse, keys, the number of touches and the tilt as the host set them for this frame.
// Down/Up flags hold for one frame; EndFrame (called by the frame loop) clears them.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Input
    {
        internal static Vector3 mouse;
        internal static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition => mouse;
        public static bool GetMouseButton(int button) => held[button];
        public static bool GetMouseButtonDown(int button) => down[button];
        public static bool GetMouseButtonUp(int button) => up[button];

        /// <summary>
        /// Unlike Unity's Input, there is no GetKey or GetKeyUp here; held keys are tracked only so
        /// that a fresh press can be told apart from a repeated one.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        internal static Touch[] fingers = Array.Empty<Touch>();
        internal static Vector3 tilt;
        public static int touchCount => fingers.Length;
        public static Touch[] touches => fingers;
        public static Vector3 acceleration => tilt;

        internal static void SetButton(int button, bool pressed)
        {
            if (held[button] == pressed) return;
            held[button] = pressed;
            (pressed ? down : up)[button] = true;
        }

        internal static void SetKey(KeyCode key, bool pressed)
        {
            if (!pressed) keys.Remove(key);
            else if (keys.Add(key)) keysDown.Add(key);
        }

        internal static void EndFrame()
        {
            Array.Clear(down, 0, 3);
            Array.Clear(up, 0, 3);
            keysDown.Clear();
        }

        internal static void ResetAll()
        {
            mouse = tilt = Vector3.zero;
            fingers = Array.Empty<Touch>();
            Array.Clear(held, 0, 3);
            keys.Clear();
            EndFrame();
            EventSystem.systems.Clear();
        }
    }
}
