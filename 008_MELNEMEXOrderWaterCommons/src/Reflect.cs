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
        private static readonly Hashtable assemblyCache = Hashtable.Synchronized(new Hashtable());

        public static T Create(string sName, string sFilePath)
        {
            Assembly assembly = (Assembly)assemblyCache[sFilePath];
            if (assembly == null)
            {
                assembly = Assembly.Load(sFilePath);
                assemblyCache[sFilePath] = assembly;
            }
            return (T)assembly.CreateInstance(sFilePath + "." + sName);
        }
    }
}
