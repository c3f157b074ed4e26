// Stand-in of the analytics service: every event is dropped.
namespace Talmenix.BabyModule
{
    public static class AnalyticsUtility
    {
        public static void Event(string id)
        {
        }
    }
}
