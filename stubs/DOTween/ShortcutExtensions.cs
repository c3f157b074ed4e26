// Stand-in of DOTween's shortcut extensions on engine objects (the ones the game calls).
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static Vector3 Snap(Vector3 v, bool snap) => snap ? new Vector3(MathF.Round(v.x), MathF.Round(v.y), MathF.Round(v.z)) : v;

        static Tweener V3(object target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 end)
        {
            Vector3 s = default;
            return new Tweener(target, duration, () => s = get(), p => set(Vector3.LerpUnclamped(s, end, p)));
        }

        static Tweener Col(object target, float duration, Func<Color> get, Action<Color> set, Color end)
        {
            Color s = default;
            return new Tweener(target, duration, () => s = get(), p => set(Color.LerpUnclamped(s, end, p)));
        }

        static Tweener Float(object target, float duration, Func<float> get, Action<float> set, float end)
        {
            float s = 0f;
            return new Tweener(target, duration, () => s = get(), p => set(s + (end - s) * p));
        }

        // Euler tween (RotateMode.Fast): each axis turns the short way round.
        static Tweener Euler(Transform t, float duration, Func<Vector3> get, Action<Quaternion> set, Vector3 end)
        {
            Vector3 s = default, d = default;
            return new Tweener(t, duration, () =>
            {
                s = get();
                d = end - s;
                for (int i = 0; i < 3; i++) d[i] = ((d[i] % 360f) + 540f) % 360f - 180f;
            }, p => set(Quaternion.Euler(s + d * p)));
        }

        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) =>
            V3(t, duration, () => t.position, v => t.position = Snap(v, snapping), endValue);
        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) =>
            V3(t, duration, () => t.localPosition, v => t.localPosition = Snap(v, snapping), endValue);
        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration, bool snapping = false) =>
            Float(t, duration, () => t.localPosition.x, x => { var v = t.localPosition; v.x = snapping ? MathF.Round(x) : x; t.localPosition = v; }, endValue);
        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration, bool snapping = false) =>
            Float(t, duration, () => t.localPosition.y, y => { var v = t.localPosition; v.y = snapping ? MathF.Round(y) : y; t.localPosition = v; }, endValue);
        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration) =>
            V3(t, duration, () => t.localScale, v => t.localScale = v, endValue);
        public static Tweener DOScale(this Transform t, float endValue, float duration) =>
            t.DOScale(new Vector3(endValue, endValue, endValue), duration);
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            Euler(t, duration, () => t.eulerAngles, q => t.rotation = q, endValue);
        public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            Euler(t, duration, () => t.localEulerAngles, q => t.localRotation = q, endValue);

        public static Tweener DORotateQuaternion(this Transform t, Quaternion endValue, float duration)
        {
            Quaternion s = default;
            return new Tweener(t, duration, () => s = t.rotation, p => t.rotation = Quaternion.SlerpUnclamped(s, endValue, p));
        }

        // Linear path from the current position through the waypoints, at constant speed.
        public static Tweener DOPath(this Transform t, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10)
        {
            var pts = new Vector3[path.Length + 1];
            var len = new float[pts.Length];
            return new Tweener(t, duration, () =>
            {
                pts[0] = t.position;
                path.CopyTo(pts, 1);
                for (int i = 1; i < pts.Length; i++) len[i] = len[i - 1] + Vector3.Distance(pts[i - 1], pts[i]);
            }, p =>
            {
                if (pts.Length < 2) return;
                float d = p * len[len.Length - 1];
                int i = 1;
                while (i < pts.Length - 1 && len[i] < d) i++;
                float seg = len[i] - len[i - 1];
                t.position = Vector3.LerpUnclamped(pts[i - 1], pts[i], seg > 0f ? (d - len[i - 1]) / seg : 1f);
            });
        }

        public static Tweener DOAnchorPos(this RectTransform t, Vector2 endValue, float duration, bool snapping = false) =>
            V3(t, duration, () => t.anchoredPosition, v => t.anchoredPosition = Snap(v, snapping), endValue);
        public static Tweener DOAnchorPosX(this RectTransform t, float endValue, float duration, bool snapping = false) =>
            Float(t, duration, () => t.anchoredPosition.x, x => { var v = t.anchoredPosition; v.x = snapping ? MathF.Round(x) : x; t.anchoredPosition = v; }, endValue);

        public static Tweener DOColor(this Material m, Color endValue, float duration) =>
            Col(m, duration, () => m.color, c => m.color = c, endValue);
        public static Tweener DOColor(this Material m, Color endValue, string property, float duration) =>
            Col(m, duration, () => m.GetColor(property), c => m.SetColor(property, c), endValue);
        public static Tweener DOFloat(this Material m, float endValue, string property, float duration) =>
            Float(m, duration, () => m.GetFloat(property), f => m.SetFloat(property, f), endValue);
        public static Tweener DOColor(this Graphic g, Color endValue, float duration) =>
            Col(g, duration, () => g.color, c => g.color = c, endValue);
        /// <summary>
        /// This stub does not clamp endValue, so a value outside 0 to 1 is tweened as given;
        /// DOTween's DOFillAmount clamps it to the 0 to 1 range first.
        /// </summary>
        public static Tweener DOFillAmount(this Image image, float endValue, float duration) =>
            Float(image, duration, () => image.fillAmount, f => image.fillAmount = f, endValue);

        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
    }
}
