/*
 * Member names are what Enum.TryParse matches against the UnoCfg Channel setting.
 */
namespace Talmenix.Uno
{
    /// <summary>
    /// 发行渠道
    /// </summary>
    public enum BabyChannel
    {
        GP,
        IQIYI,
        TalmenixPlayAndroid,
        A029
    }
}
