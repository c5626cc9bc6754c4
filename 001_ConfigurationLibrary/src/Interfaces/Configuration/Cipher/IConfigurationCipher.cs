namespace ConfigurationLibrary.Interfaces.Configuration.Cipher
{
    /// <summary>
    /// Symmetric cipher for single configuration values; the text form of a cipher value is Base64.
    /// </summary>
    public interface IConfigurationCipher
    {
        /// <summary>
        /// Random for each new cipher; set both to decrypt what another cipher encrypted.
        /// </summary>
        byte[] Key { get; set; }
        byte[] IV { get; set; }

        string Encrypt(string value);
        string Decrypt(string value);
    }
}
