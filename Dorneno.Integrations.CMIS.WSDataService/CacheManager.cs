/*
 * Static helpers over the process-wide ASP.NET cache (HttpRuntime.Cache) that store values by
 * string key with no expiry, a sliding window or a fixed lifetime, and read them back with a typed
 * Get.
 */
using System;
using System.Web;
using System.Web.Caching;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    public static class CacheManager
    {
        public static void Set<T>(string key, T value)
        {
            HttpRuntime.Cache[key] = value;
        }

        public static void SetWithSlidingExpiration<T>(string key, T value, TimeSpan span)
        {
            SetWithSlidingExpiration(key, value, span, null);
        }

        /// <summary>
        /// The entry lives until span passes without a read, and each read restarts the window. A
        /// null value is not stored, so any earlier entry under the key stays in place.
        /// </summary>
        public static void SetWithSlidingExpiration<T>(string key, T value, TimeSpan span, CacheItemRemovedCallback onRemoveCallback)
        {
            if (HttpRuntime.Cache != null && value != null)
            {
                HttpRuntime.Cache.Insert(
                    key,
                    value,
                    null,
                    System.Web.Caching.Cache.NoAbsoluteExpiration,
                    span,
                    CacheItemPriority.Normal,
                    onRemoveCallback
                    );
            }
        }

        /// <summary>
        /// The deadline is fixed at insert time from UtcNow, so reads do not extend it.
        /// </summary>
        public static void SetWithAbsoluteExpiration<T>(string key, T value, TimeSpan span)
        {
            if (HttpRuntime.Cache != null)
            {
                HttpRuntime.Cache.Insert(
                    key,
                    value,
                    null,
                    DateTime.UtcNow.Add(span),
                    System.Web.Caching.Cache.NoSlidingExpiration
                    );
            }
        }

        public static void SetWithoutExpiration<T>(string key, T value)
        {
            if (HttpRuntime.Cache != null)
            {
                HttpRuntime.Cache.Insert(
                    key,
                    value,
                    null,
                    System.Web.Caching.Cache.NoAbsoluteExpiration,
                    System.Web.Caching.Cache.NoSlidingExpiration
                    );
            }
        }

        /// <summary>
        /// Yields default(T) when the cache is unavailable or the key is missing or expired. A
        /// stored value of an incompatible type makes the cast throw InvalidCastException.
        /// </summary>
        public static T Get<T>(string key)
        {
            if (HttpRuntime.Cache != null)
            {
                object cachedObject = HttpRuntime.Cache[key];

                if (cachedObject != null)
                    return (T)cachedObject;
            }

            return default(T);
        }
    }
}
