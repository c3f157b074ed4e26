// The host's input side of the stand-in engine: set the mouse, keys, touches and tilt before a frame,
// or act as a player (click, drag) on a screen point or on a GameObject over frames through Step().
using System;

namespace UnityEngine
{
    public static partial class EngineHost
    {
        public static void SetMousePosition(Vector3 position) => Input.mouse = position;
        // Down (or Up) reads true for the next frame only; the button stays held until MouseUp.
        public static void MouseDown(int button = 0) => Input.SetButton(button, true);
        public static void MouseUp(int button = 0) => Input.SetButton(button, false);
        public static void SetKey(KeyCode key, bool pressed) => Input.SetKey(key, pressed);
        public static void SetTouches(int count) => Input.fingers = new Touch[count];
        public static void SetAcceleration(Vector3 acceleration) => Input.tilt = acceleration;

        // The screen point a player would touch: a UI element's rect centre through its canvas, else the
        // centre of the object's collider (or renderer) bounds, or its position, through Camera.main.
        public static Vector2 ScreenPointOf(GameObject target)
        {
            var canvas = target.transform is RectTransform ? target.GetComponentInParent<Canvas>() : null;
            if (canvas != null)
            {
                var root = canvas.rootCanvas;
                root.Sync();
                var corners = new Vector3[4];
                ((RectTransform)target.transform).GetWorldCorners(corners);
                Camera cam = root.renderMode == RenderMode.ScreenSpaceOverlay || root.renderMode == RenderMode.ScreenSpaceCamera && root.worldCamera == null ? null
                    : root.worldCamera != null ? root.worldCamera : Camera.main;
                return RectTransformUtility.WorldToScreenPoint(cam, (corners[0] + corners[2]) * 0.5f);
            }
            var col = Array.Find(target.GetComponentsInChildren<Collider>(), c => c.enabled);
            var r = target.GetComponentInChildren<Renderer>();
            var p = col != null ? col.bounds.center : r != null ? r.bounds.center : target.transform.position;
            return Camera.main.WorldToScreenPoint(p);
        }

        public static void Click(GameObject target) => Click(ScreenPointOf(target));
        public static void Click(Vector2 screenPoint)
        {
            SetMousePosition(screenPoint);
            MouseDown();
            Step();
            MouseUp();
            Step();
        }

        // Press at from, move in equal steps to to over frames frames, release there (frames + 2 frames in all).
        public static void Drag(GameObject from, GameObject to, int frames = 10) => Drag(ScreenPointOf(from), ScreenPointOf(to), frames);
        public static void Drag(GameObject target, Vector2 to, int frames = 10) => Drag(ScreenPointOf(target), to, frames);
        public static void Drag(Vector2 from, Vector2 to, int frames = 10)
        {
            SetMousePosition(from);
            MouseDown();
            Step();
            for (int i = 1; i <= frames; i++)
            {
                SetMousePosition(Vector2.Lerp(from, to, (float)i / frames));
                Step();
            }
            MouseUp();
            Step();
        }
    }
}
