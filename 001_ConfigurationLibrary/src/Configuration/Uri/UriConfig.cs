/*
 * Returns the shared UriConfiguration from AppConfigFactory, or null if the factory returns
 * another type.
 */
using ConfigurationLibrary.Implementation;
using CoreLibrary.Interfaces.Configuration;

namespace ConfigurationLibrary.Configuration.Uri
{
    public class UriConfig
    {
        public static IUriConfig Instance => AppConfigFactory.Instance.GetInstance(typeof(UriConfiguration)) as UriConfiguration;
    }
}
