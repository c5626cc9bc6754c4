using CoreLibrary.Interfaces.Configuration.BaseTypes;

namespace ConfigurationLibrary.Interfaces.Configuration
{
    /// <summary>
    /// The appSettings of an app.config-style XML file or stream.
    /// </summary>
    public interface IAppConfig : IConfigurationBase
    {
    }
}
