// Stand-in of UnityEngine.RectTransform: anchors, pivot and size against the parent's rect; localPosition follows anchoredPosition.
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        Vector2 _anchorMin = new Vector2(0.5f, 0.5f), _anchorMax = new Vector2(0.5f, 0.5f), _pivot = new Vector2(0.5f, 0.5f);
        Vector2 _sizeDelta = new Vector2(100f, 100f), _anchoredPosition;

        internal RectTransform() { }

        public Vector2 anchorMin { get => _anchorMin; set => _anchorMin = value; }
        public Vector2 anchorMax { get => _anchorMax; set => _anchorMax = value; }
        public Vector2 pivot { get => _pivot; set => _pivot = value; }
        public Vector2 sizeDelta { get => _sizeDelta; set => _sizeDelta = value; }
        public Vector2 anchoredPosition { get => _anchoredPosition; set => _anchoredPosition = value; }
        public Vector3 anchoredPosition3D
        {
            get => new Vector3(_anchoredPosition.x, _anchoredPosition.y, _lp.z);
            set { _anchoredPosition = new Vector2(value.x, value.y); _lp.z = value.z; }
        }

        // the anchor rectangle in the parent's local space (a point at the origin without a RectTransform parent)
        void Anchors(out Vector2 min, out Vector2 max)
        {
            var p = _parent is RectTransform rp ? rp.rect : new Rect(0, 0, 0, 0);
            min = new Vector2(p.x + p.width * _anchorMin.x, p.y + p.height * _anchorMin.y);
            max = new Vector2(p.x + p.width * _anchorMax.x, p.y + p.height * _anchorMax.y);
        }
        Vector2 Reference()
        {
            Anchors(out var min, out var max);
            return new Vector2(min.x + (max.x - min.x) * _pivot.x, min.y + (max.y - min.y) * _pivot.y);
        }
        internal override Vector3 LP
        {
            get { var r = Reference(); return new Vector3(r.x + _anchoredPosition.x, r.y + _anchoredPosition.y, _lp.z); }
            set { var r = Reference(); _anchoredPosition = new Vector2(value.x - r.x, value.y - r.y); _lp.z = value.z; }
        }

        public Rect rect
        {
            get
            {
                Anchors(out var min, out var max);
                float w = max.x - min.x + _sizeDelta.x, h = max.y - min.y + _sizeDelta.y;
                return new Rect(-_pivot.x * w, -_pivot.y * h, w, h);
            }
        }

        public Vector2 offsetMin
        {
            get => new Vector2(_anchoredPosition.x - _sizeDelta.x * _pivot.x, _anchoredPosition.y - _sizeDelta.y * _pivot.y);
            set
            {
                var d = value - offsetMin;
                _sizeDelta -= d;
                _anchoredPosition += new Vector2(d.x * (1 - _pivot.x), d.y * (1 - _pivot.y));
            }
        }
        public Vector2 offsetMax
        {
            get => new Vector2(_anchoredPosition.x + _sizeDelta.x * (1 - _pivot.x), _anchoredPosition.y + _sizeDelta.y * (1 - _pivot.y));
            set
            {
                var d = value - offsetMax;
                _sizeDelta += d;
                _anchoredPosition += new Vector2(d.x * _pivot.x, d.y * _pivot.y);
            }
        }

        /// <summary>
        /// A null array or one with fewer than four elements throws here, unlike Unity, which logs
        /// an error and returns without writing any corner.
        /// </summary>
        public void GetLocalCorners(Vector3[] corners)
        {
            var r = rect;
            corners[0] = new Vector3(r.xMin, r.yMin, 0);
            corners[1] = new Vector3(r.xMin, r.yMax, 0);
            corners[2] = new Vector3(r.xMax, r.yMax, 0);
            corners[3] = new Vector3(r.xMax, r.yMin, 0);
        }
        public void GetWorldCorners(Vector3[] corners)
        {
            GetLocalCorners(corners);
            for (int i = 0; i < 4; i++) corners[i] = TransformPoint(corners[i]);
        }

        // AddComponent<RectTransform> on an object with a plain Transform: take its place in the hierarchy
        internal void TakeOver(Transform old)
        {
            _parent = old._parent;
            if (_parent != null) _parent.children[_parent.children.IndexOf(old)] = this;
            foreach (var c in old.children) { c._parent = this; children.Add(c); }
            localRotation = old.localRotation;
            localScale = old.localScale;
            LP = old._lp;
            old.MarkDestroyed();
        }
    }
}
