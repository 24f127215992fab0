using MELNEMEX.OrderWater.IDAL;
using System.Collections;
using MELNEMEX.OrderWater.Commons;

namespace MELNEMEX.OrderWater.Business
{
    /// <summary>
    /// Creates business objects by the simple name of T from the MELNEMEX.OrderWater.Business
    /// assembly.
    /// </summary>
    public class BLLFactory<T> where T : class
    {
        public static T Instance
        {
            get
            {
                string fullName = typeof(T).FullName;
                // objCache is only read here and never written, so every call creates a new object
                // through Reflect.
                T local = (T)objCache[fullName];
                if (local == null)
                {
                    lock (syncRoot)
                    {
                        if (local == null)
                        {
                            local = Reflect<T>.Create(typeof(T).Name, "MELNEMEX.OrderWater.Business");
                        }
                    }
                }
                return local;
            }
        }

        static Hashtable objCache = new Hashtable();
        static object syncRoot = new object();
    }
}
