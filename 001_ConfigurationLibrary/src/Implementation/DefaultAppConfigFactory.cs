/*
 * Keeps each configuration in a dictionary keyed by Type, guarded by a lock on that dictionary.
 * The one-argument GetInstance accepts whatever is stored; only when nothing is stored does it
 * call the two-argument form with case sensitivity on. The two-argument form builds through Create
 * whenever the slot is empty or the stored instance's IsCaseSensitive differs, overwriting the
 * slot. SetInstance writes a slot directly, so a later GetInstance(type) returns that object
 * whatever its case flag.
 */
using System;
using System.Collections.Generic;
using ConfigurationLibrary.Interfaces.Configuration;
using CoreLibrary.Interfaces.Configuration.BaseTypes;
using CoreLibrary.Interfaces.Configuration.Factory;

namespace ConfigurationLibrary.Implementation
{
    /// <summary>
    /// One slot per type key, filled on first request: IAppConfig gives an XmlAppConfig,
    /// IJsonConfig a JsonAppConfig and UriConfiguration itself a UriConfiguration; other keys
    /// give null.
    /// </summary>
    internal class DefaultAppConfigFactory : IAppConfigFactory
    {
        private readonly Dictionary<Type, IConfigurationBase> _instances = new Dictionary<Type, IConfigurationBase>();

        public IConfigurationBase GetInstance(Type type)
        {
            lock (_instances)
            {
                _instances.TryGetValue(type, out var instance);
                // The nested call takes the same lock again; Monitor locks are reentrant, so the
                // same thread does not block itself.
                return instance ?? GetInstance(type, true);
            }
        }

        public IConfigurationBase GetInstance(Type type, bool isCaseSensitive)
        {
            lock (_instances)
            {
                _instances.TryGetValue(type, out var instance);
                // Example: a case-sensitive XmlAppConfig is stored and
                // GetInstance(typeof(IAppConfig), false) is asked for, so a new
                // XmlAppConfig(false) replaces it; holders of the old reference keep the old
                // object and its values.
                if (instance == null || instance.IsCaseSensitive != isCaseSensitive)
                {
                    // For a key Create does not know, null is stored, so every later request for
                    // it calls Create again.
                    instance = _instances[type] = Create(type, isCaseSensitive);
                }
                return instance;
            }
        }

        public void SetInstance(Type type, IConfigurationBase instance)
        {
            lock (_instances)
            {
                _instances[type] = instance;
            }
        }

        private static IConfigurationBase Create(Type type, bool isCaseSensitive)
        {
            if (type == typeof(IAppConfig))
            {
                return new XmlAppConfig(isCaseSensitive);
            }
            if (type == typeof(IJsonConfig))
            {
                return new JsonAppConfig(isCaseSensitive);
            }
            if (type == typeof(UriConfiguration))
            {
                return new UriConfiguration(isCaseSensitive);
            }
            return null;
        }
    }
}
