using System.Collections.Generic;

namespace CoreLibrary.Interfaces.Collections
{
    /// <summary>
    /// Key/value store of a configuration; reading a missing key gives default(TValue) instead of
    /// throwing.
    /// </summary>
    public interface IInstanceDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        TValue this[TKey key] { get; set; }
        bool ContainsKey(TKey key);
        void Add(TKey key, TValue value);
        void Clear();
    }
}
