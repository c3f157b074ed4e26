// Stand-in of UnityEngine.SkinnedMeshRenderer: a Renderer with its own mesh and blend shape weights.
using System.Collections.Generic;

namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        List<float> weights = new List<float>();

        public Mesh sharedMesh { get; set; }
        protected override Mesh BoundsMesh => sharedMesh;

        public float GetBlendShapeWeight(int index) => index < weights.Count ? weights[index] : 0f;
        public void SetBlendShapeWeight(int index, float value)
        {
            while (weights.Count <= index) weights.Add(0f);
            weights[index] = value;
        }
    }
}
