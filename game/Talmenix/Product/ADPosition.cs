// Stand-in of the banner-ad service's positions.
namespace Talmenix.Product
{
    public enum ADPosition
    {
        AdBottom
    }
}
