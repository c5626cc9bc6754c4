using System.Collections.Generic;
using System.IO;
using System.Linq;
using ConfigurationLibrary.Interfaces.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ConfigurationLibrary.Implementation
{
    /// <summary>
    /// A flat JSON object whose properties are the settings; numbers and booleans are read as
    /// their invariant text. Without a stream it reads the file beside the program named after it
    /// plus ".json".
    /// </summary>
    internal class JsonAppConfig : StreamAppConfig, IJsonConfig
    {
        public JsonAppConfig(bool isCaseSensitive)
            : base(isCaseSensitive)
        {}

        protected override string FilePath => ProgramFile(".json");

        protected override KeyValuePair<string, string>[] Read(TextReader reader)
        {
            // A date-like text stays as written instead of turning into a DateTime.
            return JObject.Load(new JsonTextReader(reader) { DateParseHandling = DateParseHandling.None }).Properties()
                .Select(property => new KeyValuePair<string, string>(property.Name, (string) property.Value))
                .ToArray();
        }

        protected override void Write(TextWriter writer, KeyValuePair<string, string>[] pairs)
        {
            writer.Write(new JObject(pairs.Select(pair => new JProperty(pair.Key, pair.Value))).ToString());
        }
    }
}
