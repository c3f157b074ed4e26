using DG.Tweening;

namespace Talmenix.Framework.Extension
{
    public static class TweenExtension
    {
        /// <summary>
        /// The tween runs on unscaled time, so it keeps playing while the game is paused.
        /// </summary>
        public static T SetUpdate<T>(this T tween) where T : Tween
        {
            tween.SetUpdate(true);
            return tween;
        }
    }
}
