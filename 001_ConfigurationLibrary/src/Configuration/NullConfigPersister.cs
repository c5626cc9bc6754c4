/*
 * Persister whose Save ignores its arguments, writes nothing and always returns true.
 */
using System.IO;
using CoreLibrary.Interfaces.Configuration.BaseTypes;
using CoreLibrary.Interfaces.Configuration.Persister;

namespace ConfigurationLibrary.Configuration
{
    public class NullConfigPersister : IConfigPersister
    {
        public bool Save(IConfigurationBase config, Stream writeStream)
        {
            return true;
        }
    }
}
