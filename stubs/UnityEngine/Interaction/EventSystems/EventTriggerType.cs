// Stand-in of UnityEngine.EventSystems.EventTriggerType: the events an EventTrigger entry answers (Unity's values;
// only those whose handlers the stand-in's EventTrigger has).
namespace UnityEngine.EventSystems
{
    public enum EventTriggerType { PointerEnter = 0, PointerExit = 1, PointerDown = 2, PointerUp = 3, PointerClick = 4, Drag = 5, Drop = 6, InitializePotentialDrag = 12, BeginDrag = 13, EndDrag = 14 }
}
