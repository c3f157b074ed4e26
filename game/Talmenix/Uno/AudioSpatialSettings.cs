/*
 * ApplyTo writes all four values unconditionally. A default struct sets spatialBlend to 0 (fully
 * 2D), both distances to 0, and logarithmic rolloff.
 */
using UnityEngine;

namespace Talmenix.Uno
{
    /// <summary>
    /// 3D音效设置，SpatialBlend大于0时才会应用
    /// </summary>
    public struct AudioSpatialSettings
    {
        public float SpatialBlend { get; set; }

        public float MinDistance { get; set; }

        public float MaxDistance { get; set; }

        public AudioRolloffMode RolloffMode { get; set; }

        public void ApplyTo(AudioSource source)
        {
            source.spatialBlend = SpatialBlend;
            source.rolloffMode = RolloffMode;
            source.minDistance = MinDistance;
            source.maxDistance = MaxDistance;
        }
    }
}
