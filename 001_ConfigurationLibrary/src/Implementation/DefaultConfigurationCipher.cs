/*
 * Encrypts and decrypts single strings with AES under a Key and IV that a throwaway Aes instance
 * generates once per cipher object. Encrypt and Decrypt each create a fresh Aes only to build a
 * transform from the stored Key and IV, so text encrypted by this object decrypts only with those
 * same bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using ConfigurationLibrary.Interfaces.Configuration.Cipher;

namespace ConfigurationLibrary.Implementation
{
    /// <summary>
    /// AES (CBC, PKCS7) over the UTF-8 bytes of a value; the cipher text is Base64.
    /// </summary>
    internal class DefaultConfigurationCipher : IConfigurationCipher
    {
        public DefaultConfigurationCipher()
        {
            using (var aes = Aes.Create())
            {
                // Aes.Create fills Key and IV with random values; copying them out before the
                // instance is disposed fixes them for the lifetime of this object.
                Key = aes.Key;
                IV = aes.IV;
            }
        }

        public byte[] Key { get; set; }
        public byte[] IV { get; set; }

        public string Encrypt(string value)
        {
            using (var aes = Aes.Create())
            {
                return Convert.ToBase64String(Transform(aes.CreateEncryptor(Key, IV), Encoding.UTF8.GetBytes(value)));
            }
        }

        public string Decrypt(string value)
        {
            using (var aes = Aes.Create())
            {
                // Convert.FromBase64String throws FormatException on text that is not Base64.
                return Encoding.UTF8.GetString(Transform(aes.CreateDecryptor(Key, IV), Convert.FromBase64String(value)));
            }
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] bytes)
        {
            using (transform)
            {
                // TransformFinalBlock processes the whole input in one call, adding padding when
                // encrypting and removing it when decrypting.
                return transform.TransformFinalBlock(bytes, 0, bytes.Length);
            }
        }
    }
}
