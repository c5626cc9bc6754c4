using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace CoreLibrary.Threads.Utility
{
    /// <summary>
    /// Named values kept in two separate stores: one for the whole process and one per thread.
    /// A per-thread read never falls back to the global store.
    /// </summary>
    public class ThreadProperty
    {
        private readonly Dictionary<string, object> _globalProperties = new Dictionary<string, object>();
        private readonly ConditionalWeakTable<Thread, Dictionary<string, object>> _threadProperties
            = new ConditionalWeakTable<Thread, Dictionary<string, object>>();

        public static ThreadProperty Instance { get; } = new ThreadProperty();

        /// <summary>
        /// Returns default(T) when the key is absent or its value is not a T.
        /// </summary>
        public T GetGlobalThreadProperty<T>(string key)
        {
            return Get<T>(_globalProperties, key);
        }

        public void SetGlobalThreadProperty(string key, object value)
        {
            lock (_globalProperties)
            {
                _globalProperties[key] = value;
            }
        }

        /// <summary>
        /// A null thread means the current thread when currentThreadIfNull is set, and no thread
        /// (so default(T)) otherwise.
        /// </summary>
        public T GetThreadProperty<T>(string key, Thread thread, bool currentThreadIfNull)
        {
            if (thread == null && currentThreadIfNull)
            {
                thread = Thread.CurrentThread;
            }
            return thread == null ? default(T) : Get<T>(_threadProperties.GetOrCreateValue(thread), key);
        }

        public void SetThreadProperty(string key, object value, Thread thread)
        {
            var properties = _threadProperties.GetOrCreateValue(thread);
            lock (properties)
            {
                properties[key] = value;
            }
        }

        private static T Get<T>(Dictionary<string, object> properties, string key)
        {
            lock (properties)
            {
                return properties.TryGetValue(key, out var value) && value is T result ? result : default(T);
            }
        }
    }
}
