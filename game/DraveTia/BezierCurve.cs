namespace DraveTia
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// A path of cubic Bezier segments through world-space nodes. GetVector(t) runs along it at an
    /// even speed: t is the fraction of the path's length.
    /// </summary>
    public class BezierCurve : MonoBehaviour
    {
        public enum ConnectionType
        {
            Broken,
            Linked
        }

        /// <summary>
        /// handle0 leads into the node, handle1 out of it; both are offsets from origin.
        /// </summary>
        [Serializable]
        public class BezierCurveNode
        {
            public Vector3 origin;
            public Vector3 handle0;
            public Vector3 handle1;
            public ConnectionType type;
        }

        private const int SamplesPerSegment = 20;

        public List<BezierCurveNode> nodes = new List<BezierCurveNode>();

        // Path length at each sample, SamplesPerSegment per segment.
        private float[] lengths;

        public BezierCurveNode this[int index]
        {
            get { return this.nodes[index]; }
        }

        public void AddNode(BezierCurveNode node)
        {
            this.nodes.Add(node ?? new BezierCurveNode());
            this.UpdateCurveData();
        }

        /// <summary>
        /// Takes up changes to the nodes: a linked node's out handle mirrors its in handle.
        /// </summary>
        public void UpdateCurveData()
        {
            foreach (BezierCurveNode node in this.nodes)
            {
                if (node.type == ConnectionType.Linked)
                {
                    node.handle1 = -node.handle0;
                }
            }
            int count = Mathf.Max(this.nodes.Count - 1, 0) * SamplesPerSegment;
            this.lengths = new float[count + 1];
            Vector3 last = this.Sample(0f);
            for (int i = 1; i <= count; i++)
            {
                Vector3 point = this.Sample(i / (float)SamplesPerSegment);
                this.lengths[i] = this.lengths[i - 1] + Vector3.Distance(last, point);
                last = point;
            }
        }

        public Vector3 GetVector(float t)
        {
            if (this.nodes.Count < 2)
            {
                return this.Sample(0f);
            }
            if (this.lengths == null || this.lengths.Length != (this.nodes.Count - 1) * SamplesPerSegment + 1)
            {
                this.UpdateCurveData();
            }
            float target = Mathf.Clamp01(t) * this.lengths[this.lengths.Length - 1];
            int i = 1;
            while (i < this.lengths.Length - 1 && this.lengths[i] < target)
            {
                i++;
            }
            float span = this.lengths[i] - this.lengths[i - 1];
            float f = span > 0f ? (target - this.lengths[i - 1]) / span : 0f;
            return this.Sample((i - 1 + f) / SamplesPerSegment);
        }

        // s counts segments: its integer part picks the segment, the rest is the Bezier parameter.
        private Vector3 Sample(float s)
        {
            if (this.nodes.Count < 2)
            {
                return this.nodes.Count == 1 ? this.nodes[0].origin : Vector3.zero;
            }
            int index = Mathf.Min((int)s, this.nodes.Count - 2);
            float u = s - index, v = 1f - u;
            BezierCurveNode a = this.nodes[index], b = this.nodes[index + 1];
            return v * v * v * a.origin + 3f * v * v * u * (a.origin + a.handle1) + 3f * v * u * u * (b.origin + b.handle0) + u * u * u * b.origin;
        }
    }
}
