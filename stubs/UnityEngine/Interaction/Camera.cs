// Stand-in of UnityEngine.Camera: projection settings and real world/viewport/screen conversions
// (perspective and orthographic) through the transform's position and rotation; Screen gives the pixels.
using System;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60f, orthographicSize = 5f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth;
        public bool orthographic;
        public int cullingMask = -1;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        float _aspect = -1f;

        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType(typeof(Camera)))
                    if (c.enabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        public Rect pixelRect => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height);
        public float aspect { get => _aspect > 0f ? _aspect : pixelRect.height > 0f ? pixelRect.width / pixelRect.height : 1f; set => _aspect = value; }

        // half extents of the view at depth z (world units)
        Vector2 Half(float z)
        {
            float h = orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            var h = Half(l.z);
            return new Vector3(0.5f + 0.5f * l.x / h.x, 0.5f + 0.5f * l.y / h.y, l.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var h = Half(position.z);
            var l = new Vector3((position.x * 2f - 1f) * h.x, (position.y * 2f - 1f) * h.y, position.z);
            return transform.position + transform.rotation * l;
        }
        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            var r = pixelRect;
            return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            var r = pixelRect;
            return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 position) => ViewportToScreenPoint(WorldToViewportPoint(position));
        public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(ScreenToViewportPoint(position));

        // Like Unity: the ray starts on the near plane and runs away from the camera through the point.
        public Ray ViewportPointToRay(Vector3 position)
        {
            var start = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            return new Ray(start, orthographic ? transform.forward : start - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 position) => ViewportPointToRay(ScreenToViewportPoint(position));
    }
}
