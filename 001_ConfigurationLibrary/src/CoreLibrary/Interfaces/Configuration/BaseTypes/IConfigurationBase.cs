using System;
using System.Collections.Generic;
using System.IO;
using CoreLibrary.Interfaces.Collections;
using CoreLibrary.Interfaces.Configuration.Persister;

namespace CoreLibrary.Interfaces.Configuration.BaseTypes
{
    public interface IConfigurationBase
    {
        /// <summary>
        /// Null for a missing key.
        /// </summary>
        string this[string key] { get; set; }

        /// <summary>
        /// Source to read from and, by default, to save to; setting another stream reloads.
        /// </summary>
        Stream Stream { get; set; }

        bool IsCaseSensitive { get; }
        char Separator { get; set; }
        IInstanceDictionaryParts InstanceDictionaryParts { get; }

        bool? GetBooleanValue(string key);
        DateTime? GetDateValue(string key);
        DateTime? GetDateValue(string key, string format);
        int? GetIntegerValue(string key);
        decimal? GetDecimalValue(string key);
        double? GetDoubleValue(string key);

        bool Save(Stream writeStream = null);
        bool Save(IConfigPersister persister, Stream writeStream = null);

        /// <summary>
        /// With clearActualValues the values held in memory are dropped and read again from the
        /// source before they are returned.
        /// </summary>
        KeyValuePair<string, string>[] GetKeyValuePairs(bool clearActualValues);

        void RefreshDictionary(KeyValuePair<string, string>[] keyValuePairs);
        void AddConfiguration(IConfigurationBase appConfig);
        void AddConfiguration(IConfigurationBase appConfig, bool clearActualValues);
    }
}
