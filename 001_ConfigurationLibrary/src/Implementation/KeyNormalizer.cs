using System;
using System.Linq;
using CoreLibrary.Interfaces.Collections;

namespace ConfigurationLibrary.Implementation
{
    internal static class KeyNormalizer
    {
        /// <summary>
        /// A case-insensitive lookup gets back the spelling already stored, so "KEY" reaches the
        /// entry saved as "Key"; a case-sensitive one, or an unknown key, is returned unchanged.
        /// </summary>
        internal static string Normalize(string key, bool isCaseSensitive, IInstanceDictionary<string, string> dictionary)
        {
            if (isCaseSensitive)
            {
                return key;
            }
            return dictionary.Select(pair => pair.Key)
                       .FirstOrDefault(storedKey => StringComparer.InvariantCultureIgnoreCase.Equals(storedKey, key))
                   ?? key;
        }
    }
}
