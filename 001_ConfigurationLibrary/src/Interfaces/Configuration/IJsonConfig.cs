using CoreLibrary.Interfaces.Configuration.BaseTypes;

namespace ConfigurationLibrary.Interfaces.Configuration
{
    /// <summary>
    /// The properties of a flat JSON object, read from a file or stream.
    /// </summary>
    public interface IJsonConfig : IConfigurationBase
    {
    }
}
