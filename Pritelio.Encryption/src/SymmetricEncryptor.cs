using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Pritelio.Encryption
{
    /// <summary>
    /// Handles symmetric encryption and decryption of strings using a specified key.
    /// </summary>
    public class SymmetricEncryptor
    {
        private readonly byte[] key;

        /// <param name="base64Key">The encryption key provided as a Base64 string</param>
        public SymmetricEncryptor(string base64Key)
        {
            key = Convert.FromBase64String(base64Key);

            if (!validKeyLengthBits.Contains(key.Length * 8))
            {
                throw new ArgumentOutOfRangeException(nameof(base64Key),
                    "Invalid key length (must be either 128, 192 or 256 bits)");
            }
        }

        /// <summary>
        /// Encrypts a string
        /// </summary>
        /// <param name="toEncrypt">Clear-text (unencrypted) string</param>
        /// <returns>The encrypted text, encoded to Base64 string</returns>
        public string Encrypt(string toEncrypt)
        {
            var clearBytes = encoding.GetBytes(toEncrypt);

            using (var aes = CreateAesProvider())
            {
                using (var ms = new MemoryStream())
                {
                    using (var encryptor = aes.CreateEncryptor())
                    {
                        using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                        {
                            // Writes the IV at the start of the encrypted data

                            ms.Write(aes.IV, 0, ivLength);

                            cs.Write(clearBytes, 0, clearBytes.Length);
                            cs.FlushFinalBlock();

                            return Convert.ToBase64String(ms.ToArray());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decrypts a string
        /// </summary>
        /// <param name="toDecrypt">Encrypted text, encoded as Base64</param>
        /// <returns>Decrypted string</returns>
        public string Decrypt(string toDecrypt)
        {
            var cipherBytes = Convert.FromBase64String(toDecrypt);
            if (cipherBytes.Length < minCiphertextBytes)
            {
                throw new ArgumentOutOfRangeException(nameof(toDecrypt),
                    $"Encrypted text was invalid (must be at least {minCiphertextBytes} bytes)");
            }

            using (var ms = new MemoryStream(cipherBytes))
            {
                using (var aes = CreateAesProvider(ReadIV(ms)))
                {
                    using (var decryptor = aes.CreateDecryptor())
                    {
                        using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                        {
                            using (var sr = new StreamReader(cs, encoding))
                            {
                                // This is placed in a using() just in case of exceptions;
                                // the others are too, but that could be considered overkill

                                return sr.ReadToEnd();
                            }
                        }
                    }
                }
            }
        }

        private static byte[] ReadIV(Stream stream)
        {
            // Read the IV from the start of the encrypted data

            var iv = new byte[ivLength];
            stream.Read(iv, 0, ivLength);
            return iv;
        }

        private Aes CreateAesProvider(byte[] iv = null)
        {
            var aes = Aes.Create();
            if (aes == null)
            {
                throw new NotSupportedException("Aes encryption not supported on this system.");
            }

            aes.Key = key;
            aes.BlockSize = blockSize;

            if (iv != null)
            {
                aes.IV = iv;
            }

            return aes;
        }

        private const int blockSize = 128;
        private const int ivLength = 16;
        private const int minCiphertextBytes = 32;

        private static readonly Encoding encoding = Encoding.UTF8;
        private static readonly int[] validKeyLengthBits = {128, 192, 256};
    }
}
