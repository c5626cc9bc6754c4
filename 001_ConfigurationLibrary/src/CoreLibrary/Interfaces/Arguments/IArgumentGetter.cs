using CoreLibrary.Interfaces.Configuration.BaseTypes;

namespace CoreLibrary.Interfaces.Arguments
{
    /// <summary>
    /// Command-line arguments of the form /name:value or -name:value, read as settings.
    /// </summary>
    public interface IArgumentGetter : IConfigurationBase
    {
        /// <summary>
        /// Defaults to the program's arguments; setting it reloads the settings.
        /// </summary>
        string[] Arguments { get; set; }
    }
}
