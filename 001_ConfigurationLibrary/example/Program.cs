/*
 * Prints typed settings read through AppConfig.Instance, bumps the Runs setting, saves it and
 * shows the count read back through a newly created instance, then encrypts and decrypts the
 * Password setting with one cipher object.
 */
using System;
using ConfigurationLibrary.Configuration.Cipher;
using ConfigurationLibrary.Configuration.Xml;

namespace ConfigExample
{
    internal static class Program
    {
        private static void Main()
        {
            // The appSettings of ConfigExample.exe.config, which the build makes from App.config.
            var config = AppConfig.Instance;
            Console.WriteLine($"Title    = {config["Title"]}");
            Console.WriteLine($"MaxItems = {config.GetIntegerValue("MaxItems")}");
            Console.WriteLine($"Verbose  = {config.GetBooleanValue("Verbose")}");
            Console.WriteLine($"Started  = {config.GetDateValue("Started"):yyyy-MM-dd}");
            // GetIntegerValue returns int?, so a key with no value prints (null) through ?. and ??
            // instead of a number.
            Console.WriteLine($"Missing  = {config.GetIntegerValue("Missing")?.ToString() ?? "(null)"}");

            // Counts the runs in the config file itself.
            config["Runs"] = ((config.GetIntegerValue("Runs") ?? 0) + 1).ToString();
            config.Save();
            Console.WriteLine($"Runs     = {AppConfig.CreateNewInstance()["Runs"]} (saved, read back from the file)");

            // Both calls below use this one cipher object, so its Key and IV are shared by the
            // encryption and the decryption.
            var cipher = ConfigurationCipher.CreateInstance();
            var encrypted = cipher.Encrypt(config["Password"]);
            Console.WriteLine($"Password = {config["Password"]}, encrypted {encrypted}, decrypted {cipher.Decrypt(encrypted)}");
        }
    }
}
