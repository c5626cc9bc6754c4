using System;
using System.Collections.Generic;
using System.Linq;
using CoreLibrary.Interfaces.Arguments;

namespace ConfigurationLibrary.Implementation
{
    /// <summary>
    /// Arguments of the form /name:value or -name:value become settings; the value is everything
    /// after the first ':'. Other arguments are left out.
    /// </summary>
    internal class DefaultArgumentGetter : SourceAppConfig, IArgumentGetter
    {
        public DefaultArgumentGetter()
            : base(true)
        {}

        /// <summary>
        /// The program's arguments, without the program path.
        /// </summary>
        public string[] Arguments { get; set; } = Environment.GetCommandLineArgs().Skip(1).ToArray();

        protected override object Source => Arguments;

        protected override KeyValuePair<string, string>[] ReadSource()
        {
            return Arguments
                .Where(argument => (argument.StartsWith("/") || argument.StartsWith("-")) && argument.IndexOf(':') > 1)
                .Select(argument => new KeyValuePair<string, string>(
                    argument.Substring(1, argument.IndexOf(':') - 1), argument.Substring(argument.IndexOf(':') + 1)))
                .ToArray();
        }
    }
}
