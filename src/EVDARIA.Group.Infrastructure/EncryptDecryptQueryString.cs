/*
 * Encrypts with AES in CBC mode under a SHA-256 hash of the key text. Encrypt prepends a fresh IV
 * to the ciphertext before encoding, and Decrypt reverses the character swap, restores padding and
 * splits the IV off the front. The same key text must be given to both.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace EVDARIA.Group.Infrastructure
{
    /// <summary>Encrypts a query string with AES under a key, into URL-safe Base64 that travels in a query string, and back.</summary>
    public class EncryptDecryptQueryString
    {
        /// <summary>
        /// A null text makes Encoding.UTF8.GetBytes throw ArgumentNullException before any
        /// encryption happens.
        /// </summary>
        public string Encrypt(string text, string key)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = KeyOf(key);
                // A new random IV on every call means the same text and key give a different
                // result each time. Decrypt recovers the IV from the first block.
                aes.GenerateIV();
                // EncryptCbc pads with PKCS7 by default. A 5-byte text becomes one 16-byte block,
                // so the output is 16 + 16 = 32 bytes: 44 Base64 characters, or 43 once the '=' is
                // trimmed.
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV);
                byte[] data = new byte[aes.IV.Length + cipher.Length];
                Buffer.BlockCopy(aes.IV, 0, data, 0, aes.IV.Length);
                Buffer.BlockCopy(cipher, 0, data, aes.IV.Length, cipher.Length);
                return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            }
        }

        public string Decrypt(string text, string key)
        {
            string base64 = text.Replace('-', '+').Replace('_', '/');
            // Restores the stripped '=' padding. A 43-character input gets (4 - 43 % 4) % 4 = 1
            // pad character, and a multiple of 4 gets 0. A length leaving remainder 1 can never be
            // valid and throws FormatException.
            byte[] data = Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
            using (var aes = Aes.Create())
            {
                aes.Key = KeyOf(key);
                // AES has a 128-bit block, so the IV is the first 16 bytes. Data shorter than that
                // makes the span constructor throw, and a wrong key most likely fails the padding
                // check with a CryptographicException.
                int ivLength = aes.BlockSize / 8;
                byte[] plain = aes.DecryptCbc(new ReadOnlySpan<byte>(data, ivLength, data.Length - ivLength), new ReadOnlySpan<byte>(data, 0, ivLength));
                return Encoding.UTF8.GetString(plain);
            }
        }

        // A 256-bit AES key from the text key.
        private static byte[] KeyOf(string key) => SHA256.HashData(Encoding.UTF8.GetBytes(key ?? ""));
    }
}
