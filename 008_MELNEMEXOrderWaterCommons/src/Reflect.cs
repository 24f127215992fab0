/*
 * Creates an instance of a class, by name, from an assembly that is loaded by name. Each loaded
 * Assembly is kept in a static cache, so later calls for the same assembly skip Assembly.Load.
 */
using System;
using System.Collections;
using System.Reflection;

namespace MELNEMEX.OrderWater.Commons
{
    /// <summary>
    /// 按名称反射创建对象：类的全名为 "程序集名.类名"，程序集按名称加载后缓存
    /// </summary>
    public class Reflect<T> where T : class
    {
        /// <summary>
        /// Static fields of a generic class exist once per T, so every Reflect&lt;T&gt; has its own
        /// cache; Synchronized serialises writes from concurrent callers.
        /// </summary>
        private static readonly Hashtable assemblyCache = Hashtable.Synchronized(new Hashtable());

        public static T Create(string sName, string sAssemblyName)
        {
            Assembly assembly = (Assembly)assemblyCache[sAssemblyName];
            if (assembly == null)
            {
                assembly = Assembly.Load(sAssemblyName);
                assemblyCache[sAssemblyName] = assembly;
            }
            // The full type name is the assembly name plus "." plus sName; for example, "Lib" and
            // "Foo" give "Lib.Foo". CreateInstance gives null when no such type exists, and the
            // cast throws if the type is not a T.
            return (T)assembly.CreateInstance(sAssemblyName + "." + sName);
        }
    }
}
