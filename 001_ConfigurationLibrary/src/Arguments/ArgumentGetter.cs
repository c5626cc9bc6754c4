/*
 * Hands out a shared argument-getter object that is created on first use and kept either in one
 * process-wide store or per thread. A switch picks the store, and it is the same switch
 * AppConfigFactory reads, so flipping it moves both lookups at once. Objects already stored in the
 * other store stay there but are no longer found.
 */
using System.Threading;
using ConfigurationLibrary.Configuration;
using ConfigurationLibrary.Implementation;
using CoreLibrary.Interfaces.Arguments;
using CoreLibrary.Threads.Utility;
using StringTable;

namespace ConfigurationLibrary.Arguments
{
    public class ArgumentGetter
    {
        /// <summary>
        /// Private so the class is used only through its static members.
        /// </summary>
        private ArgumentGetter()
        {
            
        }

        public static bool UseGlobalThreadProperty
        {
            get => AppConfigFactory.UseGlobalThreadProperty;
            set => AppConfigFactory.UseGlobalThreadProperty = value;
        }

        public static IArgumentGetter Instance
        {
            get
            {
                DefaultArgumentGetter instance;
                // Both branches take the same steps: look up the object, and when nothing is found
                // store a new one and read it back, so the caller gets what the store holds.
                if (UseGlobalThreadProperty)
                {
                    instance = ThreadProperty.Instance.GetGlobalThreadProperty<DefaultArgumentGetter>(StringLookup.GetString36());
                    if (instance == null)
                    {
                        ThreadProperty.Instance.SetGlobalThreadProperty(StringLookup.GetString36(), new DefaultArgumentGetter());
                        instance = ThreadProperty.Instance.GetGlobalThreadProperty<DefaultArgumentGetter>(StringLookup.GetString36());
                    }
                }
                else
                {
                    instance = ThreadProperty.Instance.GetThreadProperty<DefaultArgumentGetter>(StringLookup.GetString36(), null, true);
                    if (instance == null)
                    {
                        ThreadProperty.Instance.SetThreadProperty(StringLookup.GetString36(), new DefaultArgumentGetter(), Thread.CurrentThread);
                        instance = ThreadProperty.Instance.GetThreadProperty<DefaultArgumentGetter>(StringLookup.GetString36(), null, true);
                    }
                }
                return instance;
            }
            // Stores the given object in whichever store the switch selects now; in the per-thread
            // case only the calling thread's lookup sees it.
            set
            {
                if (UseGlobalThreadProperty)
                {
                    ThreadProperty.Instance.SetGlobalThreadProperty(StringLookup.GetString36(), value);
                    return;
                }
                ThreadProperty.Instance.SetThreadProperty(StringLookup.GetString36(), value, Thread.CurrentThread);
            }
        }
    }
}
