using CoreLibrary.Interfaces.Configuration.BaseTypes;

namespace CoreLibrary.Interfaces.Configuration
{
    /// <summary>
    /// The settings in a URI's query string.
    /// </summary>
    public interface IUriConfig : IConfigurationBase
    {
        /// <summary>
        /// Setting it reloads the settings from its query string.
        /// </summary>
        System.Uri Uri { get; set; }
    }
}
