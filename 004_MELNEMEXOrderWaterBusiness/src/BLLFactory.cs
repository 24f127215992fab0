/*
 * Provides the business-logic object for T: Instance looks in a static Hashtable by T's full name
 * and, when that lookup gives null, has Reflect<T>.Create build one by reflection.
 */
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
                T instance = (T)objCache[fullName];
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = Reflect<T>.Create(typeof(T).Name, "MELNEMEX.OrderWater.Business");
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each T has its own
        /// Hashtable and its own lock object.
        /// </summary>
        static Hashtable objCache = new Hashtable();
        static object syncRoot = new object();
    }
}
