// Stand-in of DOTween's ease equations.
using System;

namespace DG.Tweening
{
    internal static class EaseFunctions
    {
        const float S = 1.70158f, S2 = S * 1.525f, HalfPi = MathF.PI / 2f;

        internal static float Evaluate(Ease e, float p) => e switch
        {
            Ease.OutSine => MathF.Sin(p * HalfPi),
            Ease.InOutSine => -0.5f * (MathF.Cos(MathF.PI * p) - 1f),
            Ease.OutQuad => -p * (p - 2f),
            Ease.InBack => p * p * ((S + 1f) * p - S),
            Ease.OutBack => (p - 1f) * (p - 1f) * ((S + 1f) * (p - 1f) + S) + 1f,
            Ease.InOutBack => p < 0.5f
                ? 0.5f * (4f * p * p * ((S2 + 1f) * 2f * p - S2))
                : 0.5f * ((2f * p - 2f) * (2f * p - 2f) * ((S2 + 1f) * (2f * p - 2f) + S2) + 2f),
            _ => p,
        };
    }
}
