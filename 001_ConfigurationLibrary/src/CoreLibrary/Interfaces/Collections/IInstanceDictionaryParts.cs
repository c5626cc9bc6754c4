/*
 * Exposes a settable separator character; DictionaryPartsImpl defaults it to '.'.
 */
namespace CoreLibrary.Interfaces.Collections
{
    public interface IInstanceDictionaryParts
    {
        char Separator { get; set; }
    }
}
