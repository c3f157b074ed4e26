/*
 * Scans every assembly loaded in the current AppDomain and collects the non-abstract,
 * non-interface types that can be assigned to T.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talmenix.Uno
{
    public static class ReflectionUtil
    {
        /// <summary>
        /// 所有已加载程序集中可实例化的T的实现类型
        /// </summary>
        public static IEnumerable<Type> FindSubTypesInAllAssemblies<T>()
        {
            var result = new List<Type>();
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    // An assembly whose types only partly load still contributes the ones that
                    // did; the failed entries come back as null and are dropped.
                    types = e.Types.Where(t => t != null).ToArray();
                }
                // T itself is included when it is concrete.
                result.AddRange(types.Where(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface));
            }
            return result;
        }
    }
}
