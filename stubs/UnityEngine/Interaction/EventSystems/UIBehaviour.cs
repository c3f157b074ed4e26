// Stand-in of UnityEngine.EventSystems.UIBehaviour: base of the UI and event components.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => isActiveAndEnabled;
    }
}
