using System.Collections.Generic;
using System.IO;
using System.Linq;
using ConfigurationLibrary.Configuration;
using CoreLibrary.Interfaces.Collections;
using CoreLibrary.Interfaces.Configuration.Persister;

namespace ConfigurationLibrary.Implementation
{
    /// <summary>
    /// Reads the values from Source when the dictionary is first used and again whenever Source
    /// changes; GetKeyValuePairs(true) forces a new read, dropping unsaved changes.
    /// </summary>
    internal abstract class SourceAppConfig : AppConfigBase
    {
        private static readonly object NotRead = new object();
        private object _readSource = NotRead;

        protected SourceAppConfig(bool isCaseSensitive)
            : base(isCaseSensitive)
        {}

        protected abstract object Source { get; }

        protected abstract KeyValuePair<string, string>[] ReadSource();

        /// <summary>
        /// A source that cannot be written saves only through a persister.
        /// </summary>
        public override bool Save(IConfigPersister persister = null, Stream writeStream = null)
        {
            return persister != null && persister.Save(this, writeStream);
        }

        public override KeyValuePair<string, string>[] GetKeyValuePairs(bool clearActualValues)
        {
            if (clearActualValues)
            {
                _readSource = NotRead;
            }
            return InstanceDictionary.ToArray();
        }

        protected override IInstanceDictionary<string, string> EnsureInstanceDictionary(
            IEqualityComparer<string> equalityComparer)
        {
            if (BaseInstanceDictionary == null)
            {
                BaseInstanceDictionary = new InstanceDictionaryImpl<string, string>(equalityComparer);
            }
            if (!Equals(_readSource, Source))
            {
                // Read first: a source that fails to read is tried again on the next access.
                var pairs = ReadSource();
                _readSource = Source;
                ClearInstanceDictionary(equalityComparer);
                RefreshDictionary(pairs);
            }
            return BaseInstanceDictionary;
        }
    }
}
