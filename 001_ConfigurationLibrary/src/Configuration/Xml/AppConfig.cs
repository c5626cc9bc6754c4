/*
 * Static entry points for the XML configuration. CreateNewInstance builds a new XmlAppConfig,
 * case-sensitive by default, while Instance and GetInstance ask the shared AppConfigFactory and
 * return null when its result is not an IAppConfig.
 */
using ConfigurationLibrary.Implementation;
using ConfigurationLibrary.Interfaces.Configuration;

namespace ConfigurationLibrary.Configuration.Xml
{
    public class AppConfig
    {
        public static IAppConfig Instance => GetInstance(true);

        public static IAppConfig CreateNewInstance()
        {
            return CreateNewInstance(true);
        }

        public static IAppConfig CreateNewInstance(bool isCaseSensitive)
        {
            return new XmlAppConfig(isCaseSensitive);
        }

        public static IAppConfig GetInstance(bool isCaseSensitive)
        {
            return AppConfigFactory.Instance.GetInstance(typeof(IAppConfig), isCaseSensitive) as IAppConfig;
        }
    }
}
