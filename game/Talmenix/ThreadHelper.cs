/*
 * IsMainThread compares the caller's managed thread id with the id stored when the static field is
 * initialised.
 */
using System;

namespace Talmenix
{
    public static class ThreadHelper
    {
        /// <summary>
        /// 主线程：第一次用到本类的线程（引擎单线程循环里就是它）
        /// </summary>
        private static readonly int _mainThreadId = Environment.CurrentManagedThreadId;

        public static bool IsMainThread()
        {
            return Environment.CurrentManagedThreadId == _mainThreadId;
        }
    }
}
