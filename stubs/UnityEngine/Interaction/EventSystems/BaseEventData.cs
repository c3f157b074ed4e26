// Stand-in of UnityEngine.EventSystems.BaseEventData: event data tied to an EventSystem.
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }
}
