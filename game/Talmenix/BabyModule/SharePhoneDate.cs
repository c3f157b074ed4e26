// Stand-in of the studio's shared settings service: the cross-promotion box is switched off ("0"), so no promotion shows.
namespace Talmenix.BabyModule
{
    public static class SharePhoneDate
    {
        public static string GetBoxState()
        {
            return "0";
        }
    }
}
