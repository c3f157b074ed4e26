/*
 * Shares one T, created with new() the first time Ins is read.
 */
namespace Talmenix.Uno
{
    /// <summary>
    /// 首次访问时创建的单例
    /// </summary>
    public class LazyEasyAccess<T> where T : class, new()
    {
        private static T _ins;

        public static T Ins
        {
            get { return _ins ?? (_ins = new T()); }
        }
    }
}
