using System.Collections.Generic;
using CoreLibrary.Interfaces.Collections;

namespace ConfigurationLibrary.Implementation
{
    /// <summary>
    /// Dictionary whose indexer gives default(TValue) for a missing key, so a missing setting
    /// reads as null.
    /// </summary>
    internal class InstanceDictionaryImpl<TKey, TValue> : Dictionary<TKey, TValue>, IInstanceDictionary<TKey, TValue>
    {
        public InstanceDictionaryImpl(IEqualityComparer<TKey> equalityComparer)
            : base(equalityComparer)
        {}

        public new TValue this[TKey key]
        {
            get => TryGetValue(key, out var value) ? value : default(TValue);
            set => base[key] = value;
        }
    }
}
