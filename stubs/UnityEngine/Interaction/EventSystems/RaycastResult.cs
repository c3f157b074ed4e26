// Stand-in of UnityEngine.EventSystems.RaycastResult: one object under the pointer, found by a raycaster.
namespace UnityEngine.EventSystems
{
    public struct RaycastResult
    {
        GameObject m_GameObject;
        public GameObject gameObject { get => m_GameObject; set => m_GameObject = value; }
        public BaseRaycaster module;
        public float distance, index;
        public int depth, sortingLayer, sortingOrder;
    }
}
