// Stand-in of UnityEngine.UI.Selectable: base of the interactive controls.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
        public Image image { get; set; }
        public virtual bool IsInteractable() => interactable;
    }
}
