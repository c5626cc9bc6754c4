/*
 * Static entry points for the JSON configuration. CreateNewInstance builds a fresh object,
 * case-sensitive unless told otherwise, while Instance and GetInstance ask the shared
 * AppConfigFactory and return null if its result is not an IJsonConfig.
 */
using ConfigurationLibrary.Implementation;
using ConfigurationLibrary.Interfaces.Configuration;

namespace ConfigurationLibrary.Configuration.Json
{
    public class JsonConfig
    {
        public static IJsonConfig Instance => GetInstance(true);

        public static IJsonConfig CreateNewInstance()
        {
            return CreateNewInstance(true);
        }

        public static IJsonConfig CreateNewInstance(bool isCaseSensitive)
        {
            return new JsonAppConfig(isCaseSensitive);
        }

        public static IJsonConfig GetInstance(bool isCaseSensitive)
        {
            return AppConfigFactory.Instance.GetInstance(typeof(IJsonConfig), isCaseSensitive) as IJsonConfig;
        }
    }
}
