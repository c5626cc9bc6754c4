/*
 * Reads and writes key/value pairs held as add elements under appSettings in an XML document whose
 * root is configuration. Read stores the loaded document in _document, and Write later replaces
 * only the appSettings children of that document before saving it. This is how Save keeps the
 * other sections. When no document has been read, Write starts from an empty configuration
 * element.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ConfigurationLibrary.Interfaces.Configuration;

namespace ConfigurationLibrary.Implementation
{
    /// <summary>
    /// The appSettings of an app.config-style document:
    /// &lt;configuration&gt;&lt;appSettings&gt;&lt;add key="…" value="…"/&gt;. Without a stream it reads
    /// the program's own config file. Saving keeps the document's other sections.
    /// </summary>
    internal class XmlAppConfig : StreamAppConfig, IAppConfig
    {
        /// <summary>
        /// Stays null until a Read succeeds; it is also null when FilePath does not exist, because
        /// ReadSource then returns no pairs without calling Read.
        /// </summary>
        private XDocument _document;

        public XmlAppConfig(bool isCaseSensitive)
            : base(isCaseSensitive)
        {}

        protected override string FilePath => ProgramFile(Extension);

        protected override KeyValuePair<string, string>[] Read(TextReader reader)
        {
            var document = XDocument.Load(reader);
            // Checked before _document is assigned, so a rejected document leaves the previously
            // read one in place for Write.
            if (document.Root.Name != "configuration")
            {
                throw new InvalidDataException("The root element of an XML configuration must be <configuration>.");
            }
            _document = document;
            // Every appSettings element is read, so add entries from several of them are merged; a
            // missing key or value attribute casts to null.
            return document.Root.Elements("appSettings").Elements("add")
                .Select(add => new KeyValuePair<string, string>((string) add.Attribute("key"), (string) add.Attribute("value")))
                .ToArray();
        }

        protected override void Write(TextWriter writer, KeyValuePair<string, string>[] pairs)
        {
            var document = _document ?? new XDocument(new XElement("configuration"));
            var appSettings = document.Root.Element("appSettings");
            if (appSettings == null)
            {
                appSettings = new XElement("appSettings");
                document.Root.Add(appSettings);
            }
            // Only the first appSettings element is rewritten. ReplaceNodes also removes comments
            // and any other nodes inside it.
            appSettings.ReplaceNodes(pairs.Select(pair
                => new XElement("add", new XAttribute("key", pair.Key), new XAttribute("value", pair.Value))));
            document.Save(writer);
        }
    }
}
