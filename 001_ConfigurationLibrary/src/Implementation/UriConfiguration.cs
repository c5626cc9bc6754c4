/*
 * Reads settings from a URI's query string; giving Uri a new value changes Source, so the base
 * class calls ReadSource again on the next access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CoreLibrary.Interfaces.Configuration;

namespace ConfigurationLibrary.Implementation
{
    /// <summary>
    /// The name=value pairs of Uri's query string, unescaped ('+' as a space); a name without
    /// '=' has no value and is left out.
    /// </summary>
    internal class UriConfiguration : SourceAppConfig, IUriConfig
    {
        public UriConfiguration(bool isCaseSensitive)
            : base(isCaseSensitive)
        {}

        public System.Uri Uri { get; set; }

        protected override object Source => Uri;

        protected override KeyValuePair<string, string>[] ReadSource()
        {
            if (Uri == null)
            {
                return new KeyValuePair<string, string>[0];
            }
            // Only the first '=' splits a pair, so "k=a=b" gives value "a=b"; empty pieces from
            // "&&" are dropped.
            return Uri.Query.TrimStart('?').Split(new[] {'&'}, StringSplitOptions.RemoveEmptyEntries)
                .Select(part => part.Split(new[] {'='}, 2))
                .Select(parts => new KeyValuePair<string, string>(Unescape(parts[0]),
                    parts.Length > 1 ? Unescape(parts[1]) : null))
                .ToArray();
        }

        private static string Unescape(string text)
        {
            // '+' is replaced before unescaping, so an encoded "%2B" still reads as a literal
            // plus.
            return System.Uri.UnescapeDataString(text.Replace('+', ' '));
        }
    }
}
