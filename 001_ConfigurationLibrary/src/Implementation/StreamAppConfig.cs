using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using CoreLibrary.Interfaces.Configuration.Persister;

namespace ConfigurationLibrary.Implementation
{
    /// <summary>
    /// Reads Stream when it is set, otherwise FilePath if that file exists. Save writes to the
    /// given stream, else over Stream, else to FilePath.
    /// </summary>
    internal abstract class StreamAppConfig : SourceAppConfig
    {
        protected StreamAppConfig(bool isCaseSensitive)
            : base(isCaseSensitive)
        {}

        protected abstract string FilePath { get; }

        protected override object Source => (object) Stream ?? FilePath;

        protected abstract KeyValuePair<string, string>[] Read(TextReader reader);

        protected abstract void Write(TextWriter writer, KeyValuePair<string, string>[] pairs);

        /// <summary>
        /// The file beside the program, named after it plus the suffix; null without an entry
        /// assembly.
        /// </summary>
        protected static string ProgramFile(string suffix)
        {
            var program = Assembly.GetEntryAssembly();
            return program == null ? null : program.Location + suffix;
        }

        protected override KeyValuePair<string, string>[] ReadSource()
        {
            if (Stream != null)
            {
                return Read(GetStreamReader());
            }
            if (!File.Exists(FilePath))
            {
                return new KeyValuePair<string, string>[0];
            }
            using (var reader = File.OpenText(FilePath))
            {
                return Read(reader);
            }
        }

        public override bool Save(IConfigPersister persister = null, Stream writeStream = null)
        {
            if (persister != null)
            {
                return persister.Save(this, writeStream);
            }
            var pairs = GetKeyValuePairs(false);
            var target = writeStream ?? Stream;
            if (target == null)
            {
                using (var writer = File.CreateText(FilePath))
                {
                    Write(writer, pairs);
                }
                return true;
            }
            if (target == Stream && target.CanSeek)
            {
                // Saving to the source replaces its content.
                target.SetLength(0);
            }
            using (var writer = new StreamWriter(target, new UTF8Encoding(false), 1024, true))
            {
                Write(writer, pairs);
            }
            return true;
        }
    }
}
