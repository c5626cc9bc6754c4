/*
 * Runs xUnit checks against a configuration library: XML and JSON settings read from streams,
 * typed getters, saving, merging, case-sensitive lookup, URI query settings, command-line
 * arguments, a cipher and the factory's instance slots. Two helpers carry most tests: Xml builds
 * an in-memory XML configuration from add elements, and OnNewThread runs code on a fresh thread,
 * whose per-thread factory slot starts empty, and hands back its result or exception. Parallel
 * runs are switched off for the whole assembly because the factory flag and slots are
 * process-wide. A test that changes the global-slot flag puts it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ConfigurationLibrary.Arguments;
using ConfigurationLibrary.Configuration;
using ConfigurationLibrary.Configuration.Cipher;
using ConfigurationLibrary.Configuration.Json;
using ConfigurationLibrary.Configuration.Uri;
using ConfigurationLibrary.Configuration.Uri.Extenders;
using ConfigurationLibrary.Configuration.Xml;
using ConfigurationLibrary.Interfaces.Configuration;
using Newtonsoft.Json;
using Xunit;

// The factory flag and slots are process-wide state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConfigurationLibrary.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test runs under the invariant
        /// culture and "2.5" or a date text parses the same on any machine.
        /// </summary>
        public ConfigurationTests() => Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

        /// <summary>
        /// The stream is not rewound after the write, so its position is at its end when a test
        /// hands it to a configuration.
        /// </summary>
        private static MemoryStream Text(string text)
        {
            var stream = new MemoryStream();
            var bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            return stream;
        }

        /// <summary>
        /// For example, Xml("&lt;add key='a' value='1'/&gt;") gives a configuration root holding an
        /// empty startup element and an appSettings element with that entry; the startup element
        /// lets a test check that saving keeps content outside appSettings.
        /// </summary>
        private static IAppConfig Xml(string adds, bool isCaseSensitive = true)
        {
            var config = AppConfig.CreateNewInstance(isCaseSensitive);
            config.Stream = Text("<configuration><startup/><appSettings>" + adds + "</appSettings></configuration>");
            return config;
        }

        // A new thread starts with an empty per-thread factory slot.
        private static T OnNewThread<T>(Func<T> func)
        {
            var result = default(T);
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { result = func(); }
                catch (Exception e) { error = e; }
            });
            thread.Start();
            thread.Join();
            return error == null ? result : throw error;
        }

        /// <summary>
        /// Wraps the action as a function that returns 0, so both overloads share one thread path.
        /// </summary>
        private static void OnNewThread(Action action) => OnNewThread(() => { action(); return 0; });

        [Fact]
        public void Xml_ReadsTypedValues_AndSavesChangesToItsStream()
        {
            // Typed getters parse the stored text: "42" gives 42, "true" gives true, and "2.5"
            // gives both 2.5m and 2.5.
            var config = Xml("<add key='Count' value='42'/><add key='On' value='true'/><add key='Price' value='2.5'/>");
            Assert.Equal(42, config.GetIntegerValue("Count"));
            Assert.True(config.GetBooleanValue("On"));
            Assert.Equal(2.5m, config.GetDecimalValue("Price"));
            Assert.Equal(2.5, config.GetDoubleValue("Price"));
            // One existing key is changed and one new key is added before Save writes both to the
            // configuration's own stream.
            config["Count"] = "43";
            config["Name"] = "new";
            Assert.True(config.Save());

            var reread = AppConfig.CreateNewInstance();
            // Reading the same stream again proves the saved file, not the in-memory dictionary,
            // holds the changes.
            reread.Stream = config.Stream;
            Assert.Equal(new[] {"43", "new"}, new[] {reread["Count"], reread["Name"]});
            Assert.Contains("<startup", Encoding.UTF8.GetString(((MemoryStream) config.Stream).ToArray()));
        }

        [Fact]
        public void Save_ToAnotherStreamOrPersister_LeavesTheSourceAlone()
        {
            var config = Xml("<add key='a' value='1'/>");
            var other = new MemoryStream();
            config["a"] = "2";
            // Saving through NullConfigPersister and to a second stream both report success, yet
            // neither writes to the source stream, which still holds a = 1.
            Assert.True(config.Save(new NullConfigPersister()));
            Assert.True(config.Save(other));

            var copy = AppConfig.CreateNewInstance();
            copy.Stream = other;
            Assert.Equal("2", copy["a"]);
            // Reading again drops the unsaved change.
            Assert.Equal("1", config.GetKeyValuePairs(true).Single().Value);
        }

        [Fact]
        public void TypedGetters_GiveNull_ForMissingKeysAndUnparsableText()
        {
            // Day uses ISO order and DeDay uses day.month.year, so the date getter is checked with
            // and without an explicit format.
            var config = Xml("<add key='Text' value='abc'/><add key='Day' value='2024-03-01'/><add key='DeDay' value='01.03.2024'/>");
            Assert.Null(config["Missing"]);
            Assert.Null(config.GetIntegerValue("Missing"));
            Assert.Null(config.GetIntegerValue("Text"));
            Assert.Null(config.GetBooleanValue("Text"));
            Assert.Null(config.GetDecimalValue("Text"));
            Assert.Null(config.GetDoubleValue("Text"));
            Assert.Null(config.GetDateValue("Text"));
            Assert.Equal(new DateTime(2024, 3, 1), config.GetDateValue("Day"));
            // With the "dd.MM.yyyy" format, DeDay parses, while the ISO text in Day fails that
            // format and gives null.
            Assert.Equal(new DateTime(2024, 3, 1), config.GetDateValue("DeDay", "dd.MM.yyyy"));
            Assert.Null(config.GetDateValue("Day", "dd.MM.yyyy"));
        }

        /// <summary>
        /// Case-sensitive: "KEY" misses Key (null) and setting "kEY" adds a second entry, so 2;
        /// case-insensitive: "KEY" finds "v" and "kEY" overwrites it, so 1.
        /// </summary>
        [Theory]
        [InlineData(true, null, 2)]
        [InlineData(false, "v", 1)]
        public void KeyLookup_FollowsTheCaseFlag(bool isCaseSensitive, string expected, int count)
        {
            var config = Xml("<add key='Key' value='v'/>", isCaseSensitive);
            Assert.Equal(expected, config["KEY"]);
            config["kEY"] = "w";
            Assert.Equal(count, config.GetKeyValuePairs(false).Length);
        }

        [Fact]
        public void ReadingAWrongRoot_Throws()
        {
            var xml = AppConfig.CreateNewInstance();
            xml.Stream = Text("<settings><appSettings/></settings>");
            // The bad root is only detected when a value is first read, not when the stream is
            // assigned: an XML root other than configuration throws InvalidDataException, and a
            // JSON array root throws JsonReaderException.
            Assert.Throws<InvalidDataException>(() => xml["a"]);
            var json = JsonConfig.CreateNewInstance();
            json.Stream = Text("[1]");
            Assert.Throws<JsonReaderException>(() => json["a"]);
        }

        [Fact]
        public void Json_ReadsAFile_AndSavesChangesBack()
        {
            var path = Path.GetTempFileName();
            // Started is a date-like string; the asserts show it comes back as the same text, not
            // reformatted as a date.
            File.WriteAllText(path, "{\"Name\":\"x\",\"Count\":5,\"On\":true,\"Started\":\"2025-03-10T08:15:00\"}");
            using (var file = File.Open(path, FileMode.Open))
            {
                var config = JsonConfig.CreateNewInstance();
                config.Stream = file;
                Assert.Equal("x", config["Name"]);
                Assert.Equal("2025-03-10T08:15:00", config["Started"]);
                Assert.Equal(5, config.GetIntegerValue("Count"));
                Assert.True(config.GetBooleanValue("On"));
                config["Count"] = "6";
                // Save runs while the file is still open through the using block, writing through
                // the same stream it read from.
                Assert.True(config.Save());
            }
            var reread = JsonConfig.CreateNewInstance();
            // The bytes are copied into memory first, so the temporary file can be deleted before
            // the values are checked.
            reread.Stream = new MemoryStream(File.ReadAllBytes(path));
            File.Delete(path);
            Assert.Equal(new[] {"x", "6", "2025-03-10T08:15:00"}, new[] {reread["Name"], reread["Count"], reread["Started"]});
        }

        /// <summary>
        /// other's y is 3 in its source but 9 in memory: with true the merge takes the stored 3,
        /// with false the unsaved 9; in both cases x stays 1 and z arrives as 4.
        /// </summary>
        [Theory]
        [InlineData(true, "3")]
        [InlineData(false, "9")]
        public void AddConfiguration_MergesTheOtherValues(bool clearActualValues, string expectedY)
        {
            var target = Xml("<add key='x' value='1'/><add key='y' value='2'/>");
            var other = Xml("<add key='y' value='3'/><add key='z' value='4'/>");
            other["y"] = "9";
            target.AddConfiguration(other, clearActualValues);
            Assert.Equal(new[] {"1", expectedY, "4"}, new[] {target["x"], target["y"], target["z"]});

            // Empty values and null keys never erase anything.
            target.RefreshDictionary(new[] {new KeyValuePair<string, string>("x", ""), new KeyValuePair<string, string>(null, "5")});
            Assert.Equal("1", target["x"]);
        }

        [Fact]
        public void Separator_IsSharedByAllConfigurationsOfAFactory()
        {
            // On a fresh thread, changing the separator on a JSON configuration also changes it
            // for new and existing XML configurations from the same factory.
            OnNewThread(() =>
            {
                var json = JsonConfig.CreateNewInstance();
                Assert.Equal('.', json.Separator);
                json.Separator = ';';
                Assert.Equal(';', AppConfig.CreateNewInstance().Separator);
                Assert.Equal(';', AppConfig.Instance.InstanceDictionaryParts.Separator);
            });
            // Another fresh thread gets its own factory, so it sees the default '.' again.
            Assert.Equal('.', OnNewThread(() => AppConfig.CreateNewInstance().Separator));
        }

        [Fact]
        public void Factory_KeepsOneInstancePerType_ReplacedForAnotherCaseFlag_OrAfterDispose()
        {
            OnNewThread(() =>
            {
                // The default Instance is the case-sensitive one, and each configuration type has
                // its own instance.
                var first = AppConfig.Instance;
                Assert.Same(first, AppConfig.GetInstance(true));
                Assert.Same(JsonConfig.Instance, JsonConfig.GetInstance(true));
                // Asking for the other case flag replaces the stored instance, so the factory now
                // returns the case-insensitive one for IAppConfig.
                var insensitive = AppConfig.GetInstance(false);
                Assert.False(insensitive.IsCaseSensitive);
                Assert.Same(insensitive, AppConfigFactory.Instance.GetInstance(typeof(IAppConfig)));
                ((IDisposable) insensitive).Dispose();
                // After Dispose the slot no longer holds the old instance, and a type the factory
                // does not know gives null.
                Assert.NotSame(insensitive, AppConfig.Instance);
                Assert.Null(AppConfigFactory.Instance.GetInstance(typeof(string)));
            });
        }

        [Fact]
        public void UriConfig_GivesTheQueryStringSettings()
        {
            var config = UriConfig.Instance;
            // The query uses standard URL encoding: %C3%BC is the UTF-8 form of ü and + stands for
            // a space; a key with no '=' such as flag gives null.
            var uri = new Uri("http://host/app/page?name=J%C3%BCrgen+M&n=5&flag#top");
            config.Uri = uri;
            Assert.Equal("Jürgen M", config["name"]);
            Assert.Equal(5, config.GetIntegerValue("n"));
            Assert.Null(config["flag"]);
            // A URI configuration has nothing to write back, so Save reports false; stripping the
            // query keeps the path and the #top fragment.
            Assert.False(config.Save());
            Assert.Equal("http://host/app/page#top", uri.GetUriWithoutQueryString().ToString());
        }

        [Fact]
        public void ArgumentGetter_GivesNameValueArguments()
        {
            var arguments = ArgumentGetter.Instance;
            arguments.Arguments = new[] {"/name:value", "-url:http://h/x", "plain", "/flag"};
            Assert.Equal(new[] {"value", "http://h/x", null, null},
                new[] {arguments["name"], arguments["url"], arguments["plain"], arguments["flag"]});
        }

        [Fact]
        public void Cipher_RoundTripsAValue_WithTheSameKeyAndIV()
        {
            var value = "Grüße ✓";
            var cipher = ConfigurationCipher.CreateInstance();
            var encrypted = cipher.Encrypt(value);
            Assert.NotEqual(value, encrypted);
            var other = ConfigurationCipher.CreateInstance();
            // A second cipher decrypts only because it is given the first one's Key and IV; the
            // non-ASCII value checks that the text survives the round trip intact.
            other.Key = cipher.Key;
            other.IV = cipher.IV;
            Assert.Equal(value, other.Decrypt(encrypted));
        }

        [Fact]
        public void UseGlobalThreadProperty_SwitchesBetweenThePerThreadAndTheGlobalSlot()
        {
            // Setting the flag through ArgumentGetter also sets it for AppConfigFactory, as the
            // check after the switch shows, so the test starts in per-thread mode.
            ArgumentGetter.UseGlobalThreadProperty = false;
            var mine = AppConfigFactory.Instance;
            Assert.Same(mine, AppConfigFactory.Instance);
            // In per-thread mode the same thread keeps its factory, while a fresh thread gets a
            // different one.
            Assert.NotSame(mine, OnNewThread(() => AppConfigFactory.Instance));
            try
            {
                // In global mode every thread, this one included, sees one shared factory and one
                // shared argument getter.
                AppConfigFactory.UseGlobalThreadProperty = true;
                Assert.True(ArgumentGetter.UseGlobalThreadProperty);
                var global = AppConfigFactory.Instance;
                Assert.NotSame(mine, global);
                Assert.Same(global, OnNewThread(() => AppConfigFactory.Instance));
                Assert.Same(ArgumentGetter.Instance, OnNewThread(() => ArgumentGetter.Instance));
            }
            finally
            {
                // Restored in finally so later tests find per-thread mode even if an assertion
                // above fails.
                AppConfigFactory.UseGlobalThreadProperty = false;
            }
            // The thread's own factory survived the switch to the global slot and back.
            Assert.Same(mine, AppConfigFactory.Instance);
        }
    }
}
