/*
 * Saves a configuration to a stream; the Save overloads hand off here when given one.
 */
using System.IO;
using CoreLibrary.Interfaces.Configuration.BaseTypes;

namespace CoreLibrary.Interfaces.Configuration.Persister
{
    public interface IConfigPersister
    {
        bool Save(IConfigurationBase config, Stream writeStream);
    }
}
