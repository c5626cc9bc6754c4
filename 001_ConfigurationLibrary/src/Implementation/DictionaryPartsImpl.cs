using CoreLibrary.Interfaces.Collections;

namespace ConfigurationLibrary.Implementation
{
    /// <summary>
    /// The separator is a plain field rather than an entry of the dictionary, so it never shows
    /// up among the settings or in a saved file.
    /// </summary>
    internal class DictionaryPartsImpl : IInstanceDictionaryParts
    {
        public DictionaryPartsImpl(IInstanceDictionary<string, string> dictionary, bool isCaseSensitive)
        {}

        public char Separator { get; set; } = '.';
    }
}
