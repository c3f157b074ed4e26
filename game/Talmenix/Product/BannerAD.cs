// Stand-in of the banner-ad service: no ad ever shows.
namespace Talmenix.Product
{
    public static class BannerAD
    {
        public static void Show(ADPosition position)
        {
        }

        public static void Hide()
        {
        }
    }
}
