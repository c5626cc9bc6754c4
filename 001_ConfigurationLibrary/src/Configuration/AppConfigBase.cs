/*
 * Base for configuration sources that keep settings as string pairs in one dictionary, which the
 * subclass builds and one lock object guards. Values come in through RefreshDictionary or
 * AddConfiguration, which copy pairs from another configuration. They go out through the indexer,
 * typed getters that parse the stored string, and the Save and GetKeyValuePairs members the
 * subclass supplies. Case sensitivity is fixed at construction and picks the comparer handed to
 * the subclass. Separator and Dispose act on the IAppConfig instance held by AppConfigFactory, not
 * on this object alone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using ConfigurationLibrary.Implementation;
using ConfigurationLibrary.Interfaces.Configuration;
using CoreLibrary.Interfaces.Collections;
using CoreLibrary.Interfaces.Configuration.BaseTypes;
using CoreLibrary.Interfaces.Configuration.Persister;
using CoreLibrary.Interfaces.Logging;
using CoreLibrary.Logging;
using StringTable;

namespace ConfigurationLibrary.Configuration
{
    public abstract class AppConfigBase : IConfigurationBase, IDisposable
    {
        private readonly bool _isCaseSensitive;
        private readonly object _instanceDictionaryLockObject = new object();
        private IInstanceDictionaryParts _instanceDictionaryParts;
        /// <summary>
        /// Created when the object is built, so this is the logger the factory gives the
        /// constructing thread.
        /// </summary>
        protected readonly ILogger Logger = LoggerFactory.Instance.GetLogger(Thread.CurrentThread);
        private string _extension = StringLookup.GetString33();
        public IInstanceDictionary<string, string> BaseInstanceDictionary;
        private readonly IEqualityComparer<string> _equalityComparer;
        private Stream _stream;
        private string _configSuffix = StringLookup.GetString11();
        /// <summary>
        /// Default used by AddConfiguration(appConfig); starts true.
        /// </summary>
        private bool _clearActualValues = true;

        public abstract bool Save(IConfigPersister persister = null, Stream writeStream = null);
        public abstract KeyValuePair<string, string>[] GetKeyValuePairs(bool clearActualValues);

        protected abstract IInstanceDictionary<string, string> EnsureInstanceDictionary(
            IEqualityComparer<string> equalityComparer);

        protected AppConfigBase()
            : this(true)
        {}

        /// <summary>
        /// Case-sensitive keys use the invariant-culture comparer, otherwise its case-insensitive
        /// form; the parameterless constructor picks case-sensitive.
        /// </summary>
        protected AppConfigBase(bool isCaseSensitive)
        {
            _isCaseSensitive = isCaseSensitive;
            if (isCaseSensitive)
            {
                _equalityComparer = StringComparer.InvariantCulture;
            }
            else
            {
                _equalityComparer = StringComparer.InvariantCultureIgnoreCase;
            }
        }

        public string Extension
        {
            get => _extension;
            set => _extension = value;
        }

        /// <summary>
        /// Built once from the dictionary current at first access and then reused, without taking
        /// the dictionary lock.
        /// </summary>
        public IInstanceDictionaryParts InstanceDictionaryParts
            => _instanceDictionaryParts ?? (_instanceDictionaryParts
                   = new DictionaryPartsImpl(InstanceDictionary, IsCaseSensitive));

        public IInstanceDictionary<string, string> InstanceDictionary
        {
            get
            {
                // Each access runs EnsureInstanceDictionary under the lock, so two threads coming
                // through this property do not run it at the same time.
                lock (_instanceDictionaryLockObject)
                {
                    return EnsureInstanceDictionary(EqualityComparer);
                }
            }
        }

        public IEqualityComparer<string> EqualityComparer => _equalityComparer;

        public Stream Stream
        {
            get => _stream;
            set => _stream = value;
        }

        public string this[string key]
        {
            get
            {
                // Locks on the dictionary lock object, as AddValueToInstanceDictionary does, so a
                // set here and a merge there do not change the dictionary at once.
                lock (_instanceDictionaryLockObject)
                {
                    // InstanceDictionary takes the same lock again inside; Monitor locks are
                    // reentrant, so this does not block.
                    key = KeyNormalizer.Normalize(key, IsCaseSensitive, InstanceDictionary);
                    return InstanceDictionary[key];
                }
            }
            set
            {
                lock (_instanceDictionaryLockObject)
                {
                    key = KeyNormalizer.Normalize(key, IsCaseSensitive, InstanceDictionary);
                    InstanceDictionary[key] = value;
                }
            }
        }

        public virtual StreamReader GetStreamReader()
        {
            // Rewinds seekable streams so each reader starts at the beginning; a non-seekable
            // stream is read from wherever it stands. Stream must be set first, and disposing the
            // returned reader also closes Stream.
            if (Stream.CanSeek)
            {
                Stream.Seek(0, SeekOrigin.Begin);
            }
            return new StreamReader(Stream);
        }

        public bool? GetBooleanValue(string key)
        {
            // Each typed getter parses the stored string and returns null instead of throwing when
            // parsing fails; the numeric and DateTime.TryParse calls follow the current culture.
            var succeeded = bool.TryParse(this[key], out var result);

            return (succeeded) ? result : (bool?) null;
        }

        public DateTime? GetDateValue(string key)
        {
            var succeeded = DateTime.TryParse(this[key], out var result);
    
            return (succeeded) ? result : (DateTime?) null;
        }

        public DateTime? GetDateValue(string key, string format)
        {
            // A null format falls back to a default pattern; parsing then uses the invariant
            // culture and must match the pattern exactly.
            if (format == null)
            {
                format = StringLookup.GetString19();
            }

            var succeeded = DateTime
                .TryParseExact(this[key], format, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None,
                    out var result);

            return (succeeded) ? result : (DateTime?) null;
        }

        public int? GetIntegerValue(string key)
        {
            var succeeded = int.TryParse(this[key], out var result);

            return (succeeded) ? result : (int?) null;
        }

        public decimal? GetDecimalValue(string key)
        {
            var succeeded = decimal.TryParse(this[key], out var result);

            return (succeeded) ? result : (decimal?) null;
        }

        public double? GetDoubleValue(string key)
        {
            var succeeded = double.TryParse(this[key], out var result);

            return (succeeded) ? result : (double?) null;
        }

        public string ConfigSuffix
        {
            get => _configSuffix;
            set => _configSuffix = value;
        }

        public bool ClearActualValues
        {
            get => _clearActualValues;
            set => _clearActualValues = value;
        }

        public virtual char Separator
        {
            get
            {
                // Reads the separator of the factory's IAppConfig instance, not of this object, so
                // each config that keeps this base version shares that one separator.
                return AppConfigFactory.Instance.GetInstance(typeof(IAppConfig))
                    .InstanceDictionaryParts.Separator;
            }
            set
            {
                AppConfigFactory.Instance.GetInstance(typeof(IAppConfig))
                    .InstanceDictionaryParts.Separator = value;
            }
        }

        public bool IsCaseSensitive => _isCaseSensitive;

        public virtual void Dispose()
        {
            // This base version empties the factory's IAppConfig slot whatever the concrete type
            // being disposed.
            AppConfigFactory.Instance.SetInstance(typeof(IAppConfig), null);
        }

        public virtual void RefreshDictionary(KeyValuePair<string, string>[] keyValuePairs)
        {
            foreach (var pair in keyValuePairs)
            {
                var key = pair.Key;
                var value = pair.Value;
                // Pairs with a null key are skipped. An empty value becomes null, and
                // AddValueToInstanceDictionary ignores null, so here an empty value never
                // overwrites or removes an entry. For example, the pairs (a,1), (b,empty) and
                // (null,x) set a to 1 and leave b and every other key untouched.
                if (key == null)
                {
                    continue;
                }
                AddValueToInstanceDictionary(key, (string.IsNullOrEmpty(value)) ? null : value);
            }
        }

        public void AddConfiguration(IConfigurationBase appConfig)
        {
            // Pulls the other configuration's pairs using this object's ClearActualValues setting;
            // what that flag does to the source is up to the source's GetKeyValuePairs.
            RefreshDictionary(
                appConfig.GetKeyValuePairs(ClearActualValues)
            );
        }

        public void AddConfiguration(IConfigurationBase appConfig, bool clearActualValues)
        {
            RefreshDictionary(
                appConfig.GetKeyValuePairs(clearActualValues)
            );
        }

        public bool Save(Stream writeStream = null)
        {
            // Passes a null persister, so the subclass's Save decides what to do without one.
            return Save(null, writeStream);
        }

        protected void AddValueToInstanceDictionary(string key, string value)
        {
            lock (_instanceDictionaryLockObject)
            {
                // Updates an existing key or adds a new one, so a key repeated within a batch ends
                // with its last non-empty value.
                if (!string.IsNullOrEmpty(value))
                {
                    if (InstanceDictionary.ContainsKey(key))
                    {
                        InstanceDictionary[key] = value;
                    }
                    else
                    {
                        InstanceDictionary.Add(key, value);
                    }
                }
            }
        }

        protected void ClearInstanceDictionary(IEqualityComparer<string> equalityComparer)
        {
            lock (_instanceDictionaryLockObject)
            {
                // The first call stores the subclass's dictionary in BaseInstanceDictionary and
                // returns without clearing it; later calls empty that same dictionary.
                if (BaseInstanceDictionary == null)
                {
                    BaseInstanceDictionary = EnsureInstanceDictionary(equalityComparer);
                    return;
                }
                BaseInstanceDictionary.Clear();
            }
        }
    }
}
