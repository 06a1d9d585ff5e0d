namespace Zalrilio.Core
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Web.Hosting;

    /// <summary>
    /// 缓存辅助类，基于 HostingEnvironment.Cache
    /// </summary>
    public class CacheHelper
    {
        /// <summary>
        /// Gets or sets the save time.
        /// </summary>
        /// <value>The save time.</value>
        public static double SaveTime { get; set; }

        /// <summary>
        /// Returns the cached object, or null when the key is null, empty or not cached.
        /// </summary>
        public static object Get(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            return HostingEnvironment.Cache.Get(key);
        }

        /// <summary>
        /// Returns the keys now in the cache.
        /// </summary>
        public static List<string> GetKeys()
        {
            var keys = new List<string>();
            foreach (DictionaryEntry entry in HostingEnvironment.Cache)
            {
                keys.Add(entry.Key.ToString());
            }

            return keys;
        }

        /// <summary>
        /// Removes the entry under key.
        /// </summary>
        public static void Remove(string key)
        {
            HostingEnvironment.Cache.Remove(key);
        }

        /// <summary>
        /// Removes every entry from the cache.
        /// </summary>
        public static void RemoveAll()
        {
            foreach (var key in GetKeys())
            {
                Remove(key);
            }
        }
    }
}
