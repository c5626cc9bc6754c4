using System;
using CoreLibrary.Interfaces.Configuration.BaseTypes;

namespace CoreLibrary.Interfaces.Configuration.Factory
{
    /// <summary>
    /// Keeps one configuration per type key.
    /// </summary>
    public interface IAppConfigFactory
    {
        /// <summary>
        /// Returns the stored instance whatever its case flag; creates a case-sensitive one if none.
        /// </summary>
        IConfigurationBase GetInstance(Type type);

        /// <summary>
        /// Replaces the stored instance when its case flag differs from the one asked for.
        /// </summary>
        IConfigurationBase GetInstance(Type type, bool isCaseSensitive);

        void SetInstance(Type type, IConfigurationBase instance);
    }
}
