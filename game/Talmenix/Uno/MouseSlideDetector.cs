/*
 * Judges one mouse swipe. Start records the press position and the wanted direction, and Stop
 * compares the movement since then, flattened to the screen plane.
 */
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 判断一次鼠标滑动：Start记下按下位置，Stop时滑动距离足够（屏幕高度的5%）且方向与期望方向相差不到45度则为true
    /// </summary>
    public class MouseSlideDetector
    {
        private Vector3 _startPos;
        private Vector3 _direction;

        public bool Started { get; private set; }

        /// <param name="screenDirection">屏幕坐标中期望的滑动方向</param>
        public void Start(Vector3 screenDirection)
        {
            _startPos = Input.mousePosition;
            _direction = new Vector3(screenDirection.x, screenDirection.y, 0f);
            Started = true;
        }

        public bool Stop()
        {
            if (!Started)
                return false;
            // Started is cleared before the test, so a second Stop without a new Start returns
            // false.
            Started = false;
            Vector3 delta = Input.mousePosition - _startPos;
            delta.z = 0f;
            // On a screen 1080 pixels high the swipe must cover at least 54 pixels and lie within
            // 45 degrees of the direction.
            return delta.magnitude >= Screen.height * 0.05f && Vector3.Angle(delta, _direction) < 45f;
        }
    }
}
