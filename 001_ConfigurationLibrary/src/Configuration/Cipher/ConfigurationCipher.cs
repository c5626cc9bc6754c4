/*
 * Factory method that builds a new default cipher object on each call, with no caching.
 */
using ConfigurationLibrary.Implementation;
using ConfigurationLibrary.Interfaces.Configuration.Cipher;

namespace ConfigurationLibrary.Configuration.Cipher
{
    public class ConfigurationCipher
    {
        public static IConfigurationCipher CreateInstance()
        {
            return new DefaultConfigurationCipher();
        }
    }
}
