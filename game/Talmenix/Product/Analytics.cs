// Stand-in of the analytics service: events are dropped, nothing is sent.
namespace Talmenix.Product
{
    public static class Analytics
    {
        public static void EventBegin(string eventId, bool isOnce, string label, string value)
        {
        }

        public static void EventEnd(string eventId, bool isOnce, string label, string value)
        {
        }
    }
}
