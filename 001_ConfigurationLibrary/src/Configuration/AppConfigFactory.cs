/*
 * Keeps the process-wide switch between global and per-thread storage, and hands out the shared
 * configuration factory from whichever store that switch selects. Both members reach
 * ThreadProperty through string keys, so any code using the same keys sees the same values.
 */
using System.Threading;
using ConfigurationLibrary.Implementation;
using CoreLibrary.Interfaces.Configuration.Factory;
using CoreLibrary.Threads.Utility;
using StringTable;

namespace ConfigurationLibrary.Configuration
{
    public class AppConfigFactory
    {
        public static bool UseGlobalThreadProperty
        {
            get
            {
                // The flag is stored as a nullable bool. On the first read nothing is there, so
                // false is stored and read back, which makes per-thread storage the default.
                // GetValueOrDefault turns a still-missing value into false.
                var value = ThreadProperty.Instance.GetGlobalThreadProperty<bool?>(StringLookup.GetString34());
                if (value == null)
                {
                    ThreadProperty.Instance.SetGlobalThreadProperty(StringLookup.GetString34(), false);
                    value = ThreadProperty.Instance.GetGlobalThreadProperty<bool?>(StringLookup.GetString34());
                }
                return value.GetValueOrDefault();
            }
            set => ThreadProperty.Instance.SetGlobalThreadProperty(StringLookup.GetString34(), value);
        }

        public static IAppConfigFactory Instance
        {
            get
            {
                IAppConfigFactory instance;
                // Same lookup, create and read-back steps as ArgumentGetter.Instance under a
                // different key; a new factory is made only when the selected store returns none.
                if (UseGlobalThreadProperty)
                {
                    instance = ThreadProperty.Instance.GetGlobalThreadProperty<DefaultAppConfigFactory>(StringLookup.GetString35());
                    if (instance == null)
                    {
                        ThreadProperty.Instance.SetGlobalThreadProperty(StringLookup.GetString35(), new DefaultAppConfigFactory());
                        instance = ThreadProperty.Instance.GetGlobalThreadProperty<DefaultAppConfigFactory>(StringLookup.GetString35());
                    }
                }
                else
                {
                    instance = ThreadProperty.Instance.GetThreadProperty<DefaultAppConfigFactory>(StringLookup.GetString35(), null, true);
                    if (instance == null)
                    {
                        ThreadProperty.Instance.SetThreadProperty(StringLookup.GetString35(), new DefaultAppConfigFactory(), Thread.CurrentThread);
                        instance = ThreadProperty.Instance.GetThreadProperty<DefaultAppConfigFactory>(StringLookup.GetString35(), null, true);
                    }
                }
                return instance;
            }
            set
            {
                // Per-thread storage binds the given factory to the calling thread only; other
                // threads still look up their own.
                if (UseGlobalThreadProperty)
                {
                    ThreadProperty.Instance.SetGlobalThreadProperty(StringLookup.GetString35(), value);
                    return;
                }
                ThreadProperty.Instance.SetThreadProperty(StringLookup.GetString35(), value, Thread.CurrentThread);
            }
        }
    }
}
